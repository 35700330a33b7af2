/*
 * Captures the main UI canvas, drawn by its camera, into a new RGB24 Texture2D owned by the
 * caller.
 */
using Sh.UI;
using UnityEngine;

namespace Sh.Utils {
    public static class Screenshotter {
        public static Texture2D CreateScreenRenderTexture() {
            var rt = new RenderTexture(Screen.width, Screen.height, 16);
            var canvasOld = UIUtils.MainCanvas;
            var screenCamera = UIUtils.MainCanvasCamera;


            // An overlay canvas is not drawn by cameras, so it is switched to camera space for
            // this one Render and restored to overlay afterwards.
            canvasOld.renderMode = RenderMode.ScreenSpaceCamera;
            canvasOld.worldCamera = screenCamera;
            screenCamera.enabled = true;

            screenCamera.targetTexture = rt;
            screenCamera.Render();
            screenCamera.targetTexture = null;
            screenCamera.enabled = false;

            canvasOld.renderMode = RenderMode.ScreenSpaceOverlay;
            canvasOld.worldCamera = null;

            // ReadPixels copies from the active render texture, so rt must be made active first
            // and is deactivated before it is destroyed.
            RenderTexture.active = rt;
        
            var screenshot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            screenshot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            screenshot.Apply();
        
            RenderTexture.active = null;
        
            Object.Destroy(rt);
            return screenshot;
        }
    }
}
