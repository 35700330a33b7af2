/*
 * Wraps a Game instance that can be missing or not yet alive with a location, so callers can hold
 * one IGame reference and still get a result. Most members first call CheckAndReportDeadLocation,
 * which only logs a FakeGameAccess error and does not stop the call. Some members then read _game
 * directly and throw if it is null. Others guard against null and fall back to a default such as
 * Camera.main, Vector3.zero, 0 or null. The nested MutableGameWrapper is the only code here that
 * sets the inner game, so one wrapper can be handed out before the Game exists.
 */
using System.Collections;
using Sh;
using Sh.Location;
using Sh.Settings;
using Sh.UnityUI.Screens;
using Sh.Utils;
using UnityEngine;

namespace Sh
{
    public class GameWrapper : IGame
    {
        private Game _game;

        public GameWrapper() { }

        /// <summary>
        /// Equality is by reference only. GetHashCode returns a constant 0, which stays consistent
        /// with that.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ReferenceEquals(obj, this);
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only a comparison with null gives a meaningful answer. Any non-null right operand
        /// returns false, even the same wrapper. Against null, it returns true when the wrapper is
        /// really null, or when its inner game is missing or not alive with a location. So `wrapper
        /// == null` also works as a liveness check.
        /// </summary>
        public static bool operator ==(GameWrapper game1, object game2)
        {
            if(game2 != null)
            {
                return false;
            }
            else if((object)game1 == null)
            {
                return true;
            }

            return game1._game == null || !game1._game.IsAliveWithLocation();
        }

        public static bool operator !=(GameWrapper game1, object game2)
        {
            return !(game1 == game2);
        }

        public BaseLocation Location
        {
            get
            {
                // The check only logs. If _game is null, the next line still throws a
                // NullReferenceException.
                CheckAndReportDeadLocation("Location");
                return _game.Location;
            }
        }

        public CameraNavigator CameraNavigator
        {
            get
            {
                CheckAndReportDeadLocation("CameraNavigator");
                return _game.CameraNavigator;
            }
        }

        public LocationTouchHandler TouchHandler
        {
            get
            {
                CheckAndReportDeadLocation("TouchHandler");
                return _game.TouchHandler;
            }
        }

        public Sh.UnityUI.Screens.MainScreen GetMainScreen()
        {
            CheckAndReportDeadLocation("GetMainScreen");
            return _game.GetMainScreen();
        }

        public void TryToUpdateStatsOnMainScreen()
        {
            CheckAndReportDeadLocation("TryToUpdateStatsOnMainScreen");
            // The null guard here makes the forward a no-op while no game is set, after the error
            // has been logged.
            if (_game != null)
            {
                _game.TryToUpdateStatsOnMainScreen();
            }
        }

        public ITimeDependedObjectsCollection TimedGameObjectsCollection
        {
            get
            {
                CheckAndReportDeadLocation("TimedGameObjectsCollection");
                return _game.TimedGameObjectsCollection;
            }
        }

        public LocationView GetLocationView()
        {
            CheckAndReportDeadLocation("GetLocationView");
            return _game.GetLocationView();
        }

        /// <summary>
        /// This goes straight to _game without the logging check, so it throws if no game is set.
        /// </summary>
        public CustomizeCastleManager CreateCustomizeManager()
        {
            return new CustomizeCastleManager(_game.GetLocationView());
        }

        public UnityEngine.Camera MainCamera
        {
            get
            {
                CheckAndReportDeadLocation("MainCamera");
                // Without a game this falls back to the scene's main camera, so callers still get
                // a camera.
                return _game != null ? _game.MainCamera : UnityEngine.Camera.main;
            }
        }

        public Vector3 ScreenToRoomCoordinate(Vector2 screen)
        {
            CheckAndReportDeadLocation("ScreenToRoomCoordinate");
            return _game != null ? _game.ScreenToRoomCoordinate(screen) : Vector3.zero;
        }

        public void TryToPlayEffectWithSprite(Vector3 from, Vector3 to, Sprite sprite, GameObject parentGui = null)
        {
            CheckAndReportDeadLocation("TryToPlayEffectWithSprite");
            if (_game != null)
            {
                _game.TryToPlayEffectWithSprite(from, to, sprite, parentGui);
            }
        }

        public void TryToPlayResourceSpendEffect(ResourceType? resource, GameObject consumer, int max, GameObject parentGui = null)
        {
            CheckAndReportDeadLocation("TryToPlayResourceSpendEffect");
            if (_game != null)
            {
                _game.TryToPlayResourceSpendEffect(resource, consumer, max, parentGui);
            }
        }

        public void TryToPlayResourceCollectEffect(ResourceType? resource, Vector3 screenPos, int max, GameObject parentGui = null)
        {
            CheckAndReportDeadLocation("TryToPlayResourceCollectEffect");
            if (_game != null)
            {
                _game.TryToPlayResourceCollectEffect(resource, screenPos, max, parentGui);
            }
        }

        public Coroutine StartCoroutine(IEnumerator coroutine)
        {
            CheckAndReportDeadLocation("StartCoroutine");
            // Returns null when there is no game, so callers must handle a coroutine that was
            // never started.
            return _game != null ? _game.StartCoroutine(coroutine) : null;
        }

        public void StopCoroutine(IEnumerator coroutine)
        {
            CheckAndReportDeadLocation("StopCoroutine");
            if (_game != null)
            {
                _game.StopCoroutine(coroutine);
            }
        }

        public float TimeBetweenFrames
        {
            get
            {
                CheckAndReportDeadLocation("TimeBetweenFrames");
                return _game != null ? _game.TimeBetweenFrames : 0;
            }
        }

        public void OnBeforeDestruction()
        {
            CheckAndReportDeadLocation("OnBeforeDestruction");
            if (_game != null)
            {
                _game.OnBeforeDestruction();
            }
        }

        public void PauseAllActivity()
        {
            CheckAndReportDeadLocation("PauseAllActivity");
            if (_game != null)
            {
                _game.PauseAllActivity();
            }
        }

        /// <summary>
        /// Fires for two cases: no game at all ("[null]"), or a game that is not alive with a
        /// location ("[not inited]"). It only logs and never throws.
        /// </summary>
        private void CheckAndReportDeadLocation(string calledMethod)
        {
            if (_game == null || !_game.IsAliveWithLocation())
            {
                ErrorHandler.LogError("FakeGame access " + calledMethod + " " +
                                      (_game == null ? "[null]" : "[not inited]"),
                    Statistics.ClientErrorType.FakeGameAccess);
            }
        }

        /// <summary>
        /// Being nested gives this class access to the private _game of its base, so it can set and
        /// read the wrapped game.
        /// </summary>
        public class MutableGameWrapper : GameWrapper
        {
            public MutableGameWrapper() { }

            public Game GetGame()
            {
                return _game;
            }

            /// <summary>
            /// A second call replaces the stored game even though it logs an error. The old
            /// instance is dropped from the wrapper.
            /// </summary>
            public void SetGame(Game game)
            {
                if (_game != null)
                {
                    Utils.Log.Logger.Error("Game multiple instances!");
                }

                _game = game;
            }
        }
    }
}
