/*
 * Fits the main camera to the ratio of the screen's long side to its short side, whatever the
 * orientation. The field of view falls linearly from 24 at ratio 1.3 to a floor of 16 at ratio 2;
 * 16:9 gives about 18.5. Ratios below 1.3 are not capped at 24.
 */
using System;
using UnityEngine;

namespace Sh.Battle.View
{
    public class BattleCamera
    {
        private const float MinScreenCoefficient = 1.3f;
        private const float MaxScreenCoefficient = 2f;

        private const float MinPointOfView = 16;
        private const float MaxPointOfView = 24;

        public static readonly Vector3 DefaultCameraPosition = new Vector3(9f, 16.75f, -32.66f);
        private readonly Vector3 _maxCameraPositionOffset = new Vector3(0, -0.75f, 0);

        public void CorrectPointOfViewAndPosition()
        {
            float height = Screen.width > Screen.height ? Screen.width : Screen.height;
            float width = Screen.height < Screen.width ? Screen.height : Screen.width;
            var screenRatio = height / width;

            var deltaRatioCoefficient = (MaxPointOfView - MinPointOfView) / (MaxScreenCoefficient - MinScreenCoefficient);
            var pointOfView = MaxPointOfView -
                              (screenRatio - MinScreenCoefficient) * deltaRatioCoefficient;

            Camera.main.fieldOfView = Math.Max(pointOfView, MinPointOfView);

            // Lerp clamps ratio / 2 to 1, so the camera drops by 0.75 × ratio / 2, and at most by
            // 0.75.
            Camera.main.transform.position = DefaultCameraPosition + Vector3.Lerp(Vector3.zero, _maxCameraPositionOffset, screenRatio / 2f);
        }
    }
}
