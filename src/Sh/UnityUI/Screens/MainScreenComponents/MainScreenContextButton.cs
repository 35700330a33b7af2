/*
 * Empty base component that marks an object as a main-screen context button.
 */
using UnityEngine;

namespace Sh.UnityUI.Screens.MainScreenComponents
{
    public class MainScreenContextButton : MonoBehaviour
    {
    }
}
