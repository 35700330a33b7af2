/*
 * Accept variant; it adds nothing to the base content behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
public class TermsAndPoliciesAcceptContent : TermsAndPoliciesUpdateContentBase
{
}
}
