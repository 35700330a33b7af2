/*
 * Declares an empty MonoBehaviour with no fields or methods.
 */
using Sh;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

public class CustomFightUnit : MonoBehaviour
{
}
