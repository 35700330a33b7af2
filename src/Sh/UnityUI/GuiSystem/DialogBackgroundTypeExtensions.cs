/*
 * Maps each dialog background type to the black overlay drawn behind a dialog. The three colors
 * differ only in their alpha byte (0, 156, 204), so Transparent, Default and Dark give
 * increasingly strong dimming. Any value outside these three cases is logged as an error and falls
 * back to the Default shadow.
 */
using Sh.UI;
using Sh.Utils;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.GuiSystem
{
    public static class DialogBackgroundTypeExtensions
    {
        private static readonly Color DialogBackgroundTransparency = UIUtils.RgbaToColor(0, 0, 0, 0);
        private static readonly Color DialogBackgroundShadow = UIUtils.RgbaToColor(0, 0, 0, 156);
        private static readonly Color DialogBackgroundDark = UIUtils.RgbaToColor(0, 0, 0, 204);

        public static Color GetColor(this DialogBackgroundType backgroundType)
        {
            switch (backgroundType)
            {
                case DialogBackgroundType.Transparent:
                    return DialogBackgroundTransparency;
                case DialogBackgroundType.Default:
                    return DialogBackgroundShadow;
                case DialogBackgroundType.Dark:
                    return DialogBackgroundDark;
                default:
                    Log.Logger.Error("DialogBackgroundTypeExtensions.GetColor default switch");
                    return DialogBackgroundShadow;
            }
        }
    }
}
