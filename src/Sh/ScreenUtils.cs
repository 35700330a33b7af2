/*
 * Caches the screen DPI on first read, substituting 96 when Unity reports 0 for an unknown
 * density.
 */
using UnityEngine;

namespace Sh {
    public static class ScreenUtils {
        private static float dpi;

        public static float DPI {
            get {
                if (dpi == 0f) {
                    dpi = Screen.dpi == 0 ? 96 : Screen.dpi;
                }
                return dpi;
            }
        }
    }
}
