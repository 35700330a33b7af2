/*
 * Something an auto-clicker can aim at: its target type and world position, whether it can be
 * clicked, and a click returning a bool.
 */
using static Sh.Settings.AutoClicker.Types;
using UnityEngine;

namespace Sh.Location.AutoClicker
{
    public interface IAutoClickerTarget
    {
        TargetType GetTargetType();
        Vector3 GetTargetPosition();
        bool CanClick();
        bool Click();
    }
}
