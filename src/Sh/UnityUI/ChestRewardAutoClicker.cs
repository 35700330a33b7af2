/*
 * Declares a component type with no fields or behaviour of its own.
 */
using UnityEngine;

namespace Sh.UnityUI
{
    public class ChestRewardAutoClicker : MonoBehaviour
    {
    }
}
