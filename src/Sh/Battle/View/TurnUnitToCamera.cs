/*
 * Tilts a unit to match the main camera's pitch, dropping yaw and roll; the rotation is set once
 * in Start and not refreshed afterwards.
 */
using UnityEngine;

namespace Sh.Battle.View
{
    public class TurnUnitToCamera : MonoBehaviour
    {
        private Camera mainCamera;
        private Transform cachedTransform;

        #region Mono methods

        protected void Start()
        {
            mainCamera = Camera.main;
            cachedTransform = transform;
            UpdateRotation();
        }

        #endregion

        private void UpdateRotation()
        {
            cachedTransform.rotation =
                Quaternion.Euler(mainCamera.transform.rotation.eulerAngles.x, 0.0f, 0.0f);
        }
    }
}
