/*
 * Shows a shared blurred background display while at least one owner object using it is active. A
 * static registry maps each display to the GameObjects that own it; the display is shown when the
 * active owner count reaches one and hidden when it drops to zero. Owners register in Awake, make
 * the first check in Start, then react in OnEnable, OnDisable and OnDestroy, and these checks are
 * skipped once the application is quitting. The render camera comes from the current BaseScreen if
 * it supplies one, otherwise from the main camera.
 */
using UnityEngine;
using Sh.Rooms;
using Sh.UnityUI.Screens;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Sh.UnityUI
{
    public class BlurredBackground : MonoBehaviour
    {
        [SerializeField] private BlurredBackgroundDisplay _customBackgroundDisplay;
        [SerializeField] private Vector3 _cameraPosition = Vector3.zero;
        [SerializeField] private bool _delayOneFrame;

        private bool _applicationQuitFlag;
        /// <summary>
        /// OnEnable runs before Start on first activation, so this flag keeps that first enable
        /// from showing; Start makes the first check instead.
        /// </summary>
        private bool _started;
        private bool _changeSiblingIndexToFirstNeeded;

        public void SetAsFirstSibling()
        {
            _changeSiblingIndexToFirstNeeded = true;
        }

        private static class OwnersCounter
        {
            /// <summary>
            /// Keyed by display; a list is removed once emptied, so a display with no owners counts
            /// zero.
            /// </summary>
            private static readonly Dictionary<IBlurredBackgroundDisplay, List<GameObject>> AllOwners =
                new Dictionary<IBlurredBackgroundDisplay, List<GameObject>>();

            public static void Add(GameObject gameObject, IBlurredBackgroundDisplay display)
            {
                if (!AllOwners.ContainsKey(display))
                    AllOwners[display] = new List<GameObject>();
                AllOwners[display].Add(gameObject);
            }

            public static void Remove(GameObject gameObject, IBlurredBackgroundDisplay display)
            {
                if (!AllOwners.ContainsKey(display)) return;

                AllOwners[display].Remove(gameObject);
                if (AllOwners[display].Count == 0)
                    AllOwners.Remove(display);
            }

            public static int CountActive(IBlurredBackgroundDisplay display)
            {
                return AllOwners.ContainsKey(display)
                ? AllOwners[display].Count(element => element.activeInHierarchy) : 0;
            }
        }

        protected void Awake()
        {
            OwnersCounter.Add(gameObject, GetDisplay());
        }

        private IBlurredBackgroundDisplay GetDisplay()
        {
            if (_customBackgroundDisplay != null)
                return _customBackgroundDisplay;

            return Main.Instance.GuiManager.BlurredBackground;
        }

        protected void Start()
        {
            // Only the first active owner shows the display; with two active owners the count is 2
            // and Show is not repeated.
            if (CountActiveOwners() == 1)
                Show();

            _started = true;
        }

        private int CountActiveOwners()
        {
            return OwnersCounter.CountActive(GetDisplay());
        }

        protected void OnEnable()
        {
            if (_applicationQuitFlag || !_started)
                return;

            if (CountActiveOwners() == 1)
                Show();
        }

        /// <summary>
        /// With _delayOneFrame set, DoShow runs on the next frame through a coroutine.
        /// </summary>
        private void Show()
        {
            if (_delayOneFrame)
                StartCoroutine(ShowDelayed());
            else
                DoShow();
        }

        private IEnumerator ShowDelayed()
        {
            yield return null;
            DoShow();
        }

        private void DoShow()
        {
            Camera renderCamera;
            Vector3 renderCameraPosition;

            GetRenderCameraAndPosition(out renderCamera, out renderCameraPosition);
            GetDisplay().Show(renderCamera, renderCameraPosition);
            // After Show, whose texture clearing puts the image back at its original index.
            if (_changeSiblingIndexToFirstNeeded)
                GetDisplay().SetAsFirstSibling();
        }

        protected void OnDisable()
        {
            if (_applicationQuitFlag || !_started)
                return;

            // Hides only when no owner of this display is still active in the hierarchy.
            if (CountActiveOwners() == 0)
                GetDisplay().Hide();
        }

        protected void OnApplicationQuit()
        {
            _applicationQuitFlag = true;
        }

        protected void OnDestroy()
        {
            if (_applicationQuitFlag)
                return;

            // Unregisters before counting, so the destroyed owner no longer keeps the display
            // shown.
            OwnersCounter.Remove(gameObject, GetDisplay());
            if (CountActiveOwners() == 0)
                GetDisplay().Hide();
        }

        public void CenterOnRoom(RoomBase room)
        {
            // The stored position is used only when no BaseScreen supplies a camera.
            var cameraPosition = Game.Instance.CameraNavigator.GetCameraPosition(room.GetCenter(), 1f);
            cameraPosition.z += 0.25f;
            _cameraPosition = cameraPosition;
        }

        private void GetRenderCameraAndPosition(out Camera renderCamera, out Vector3 renderCameraPosition)
        {
            if (Main.Instance.ScreenManager.HasScreen<BaseScreen>())
            {
                var currentScreen = Main.Instance.ScreenManager.GetScreen<BaseScreen>();
                if (currentScreen != null && currentScreen.GetCameraForBlurredBackground() != null)
                {
                    renderCamera = currentScreen.GetCameraForBlurredBackground();
                    renderCameraPosition = renderCamera.transform.position;
                    return;
                }
            }

            renderCamera = Camera.main;
            // A zero vector means no position was stored. Example: with the main camera at (3, 4,
            // -10), rendering uses (3, 4, -9.75).
            if (_cameraPosition.Equals(Vector3.zero))
            {
                renderCameraPosition = renderCamera.transform.position;
                renderCameraPosition.z += 0.25f;
            }
            else
            {
                renderCameraPosition = _cameraPosition;
            }
        }
    }
}
