/*
 * Helpers for room and effect graphics: picking the best available room asset name for the current
 * quality and platform, copying lightmap data between two matching hierarchies, and animating a
 * color over time as a coroutine.
 */
using System;
using System.Collections;
using System.Text;
using Sh.Settings;
using UnityEngine;

namespace Sh
{
    public static class GraphicUtils
    {
        /// <summary>
        /// Shared by every call to GetRoomGraphicsName and reset before each attempt.
        /// </summary>
        private static readonly StringBuilder RoomStringBuilder = new StringBuilder();

        public static string GetRoomGraphicsName(Room roomProto)
        {
            // Tries the room's own grade first and falls back to lower ones; with Grade 3 and only
            // a Grade1 bundle listed, it checks 3, then 2, then returns the Grade1 name. A grade
            // of 0 or less skips the loop.
            for (var level = roomProto.Grade; level > 0; level--)
            {
                RoomStringBuilder.Length = 0;
                RoomStringBuilder.Capacity = 0;
                RoomStringBuilder.Append(roomProto.PrefabName).Append("_Stack").Append(roomProto.StackSize)
                    .Append("_Grade").Append(level);
                string graphicAssetPath = RoomStringBuilder.ToString();
                // A candidate counts as available only if its lowercased bundle path for the
                // current quality and platform is in the resource version list.
                if (Main.Instance.ResourcesVersions.Contains
                (
                    "assets/rooms/"
                    + graphicAssetPath.ToLower() + "_" + DeviceUtils.GetGraphicsQualityAsString() + "_" +
                    DeviceUtils.Platform() + ".unity3d"
                ))
                {
                    return graphicAssetPath;
                }
            }

            // No graded bundle was found, so the plain prefab name is used.
            return roomProto.PrefabName;
        }

        public static void CopyLightmapProperties(GameObject source, GameObject target)
        {
            // Renderers, inactive ones included, are paired by their order in each hierarchy, so
            // both objects need the same structure.
            var sourceRenderers = source.GetComponentsInChildren<Renderer>(true);
            var targetRenderers = target.GetComponentsInChildren<Renderer>(true);
            if (sourceRenderers.Length != targetRenderers.Length)
            {
                Sh.Utils.Log.Logger.Error("incompatible objects");
                return;
            }

            for (int i = 0; i < sourceRenderers.Length; i++)
            {
                targetRenderers[i].lightmapIndex = sourceRenderers[i].lightmapIndex;
                targetRenderers[i].lightmapScaleOffset = sourceRenderers[i].lightmapScaleOffset;
            }
        }

        public static IEnumerator LerpColorTo(float startTime, float duration, bool isPingPong, Color startColor,
            Color targetColor, Action<Color> applyColorCallback)
        {
            var resultColor = startColor;
            while (Time.time < startTime + duration)
            {
                float deltaTime = Time.time - startTime;
                // Ping-pong doubles the speed and folds it back: with a 2-second duration, both
                // 0.5 s and 1.5 s give t 0.5, and the color reaches the target halfway.
                float t = isPingPong ? Mathf.PingPong(deltaTime / duration * 2, 1) : deltaTime / duration;
                resultColor = Color.Lerp(startColor, targetColor, t);
                applyColorCallback?.Invoke(resultColor);
                yield return new WaitForEndOfFrame();
            }

            // The last frame seldom lands exactly on the end, so the final color is set here; a
            // start time already past the duration applies only this.
            resultColor = isPingPong ? startColor : targetColor;
            applyColorCallback?.Invoke(resultColor);
        }
    }
}
