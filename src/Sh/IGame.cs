/*
 * Declares the game-wide services other code reaches through one object: the current location and
 * its view, camera and navigator, touch handling, timed objects, main-screen stats, resource and
 * sprite flight effects, and coroutine scheduling.
 */
using Sh.Rooms;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Screens;
using UnityEngine;

namespace Sh {
    public interface IGame {
        BaseLocation Location { get; }
        CameraNavigator CameraNavigator { get; }
        LocationTouchHandler TouchHandler { get; }
        MainScreen GetMainScreen();
        void TryToUpdateStatsOnMainScreen();
        ITimeDependedObjectsCollection TimedGameObjectsCollection { get; }
        LocationView GetLocationView();
        Camera MainCamera { get; }
        Vector3 ScreenToRoomCoordinate(Vector2 screen);
        void TryToPlayEffectWithSprite(Vector3 from, Vector3 to, Sprite sprite, GameObject parentGui = null);
        void TryToPlayResourceSpendEffect(ResourceType? resource, GameObject consumer, int max, GameObject parentGui = null);
        void TryToPlayResourceCollectEffect(ResourceType? resource, Vector3 screenPos, int max, GameObject parentGui = null);
        /// <summary>
        /// StartCoroutine returns a Coroutine handle, but StopCoroutine takes the IEnumerator, so a
        /// caller must keep the enumerator it started in order to stop it.
        /// </summary>
        Coroutine StartCoroutine(System.Collections.IEnumerator coroutine);
        void StopCoroutine(System.Collections.IEnumerator coroutine);
        float TimeBetweenFrames { get; }
    }
}
