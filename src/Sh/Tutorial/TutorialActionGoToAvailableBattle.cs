/*
 * Walks the player through three taps toward a battle point that the constructor picks from the
 * travel map: the map button, then the zone button, then the travel point button. Each redraw
 * shows an arrow on the next expected button and lets only that button through the input filter.
 * OnStart picks the first step from the current location state, subscribes to state, dialog and
 * battle-map-refresh events, and draws the first arrow. OnInput advances the step and redraws. An
 * unexpected tap, a dialog, leaving the battle map state or the optional timer sets the failed
 * flag, and OnStop undoes the subscriptions and hides the view.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.LocationState;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Screens;
using Sh.UnityUI.Tutorial;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Tutorial
{
    public class TutorialActionGoToAvailableBattle : BaseTutorialAction
    {
        private readonly TutorialGoToAvailableBattle _data;

        private readonly TravelPoint _travelPoint;
        private readonly TravelZone _travelZone;
        private bool _isComplete;
        private bool _isFailed;
        private IEnumerator _failRoutined;
        /// <summary>
        /// Step whose button gets the arrow; it only moves map to zone to point, and only through
        /// OnInput.
        /// </summary>
        private ShowArrowState _showArrowState;

        private enum ShowArrowState
        {
            ShowArrowOnMap,
            ShowArrowOnZone,
            ShowArrowOnPoint
        }

        public TutorialActionGoToAvailableBattle(TutorialAction action)
        {
            _data = action.GetExtension<TutorialGoToAvailableBattle>(TutorialGoToAvailableBattle.Ext);
            Main.Instance.Session.TravelMap.GetAvailableTravelPoint(out _travelZone, out _travelPoint, _data.IncludeInvasions, _data.BattleTypesList, _data.ExceptionsPointIdList);
            // With no available point the action starts both complete and failed, so
            // UpdateTutorialArrow never draws anything.
            _isComplete = _travelPoint == null;
            _isFailed = _travelPoint == null;
        }

        private void TryStartFailRoutined()
        {
            // Each redraw restarts the timer rather than adding a second one; with
            // ShowArrowSeconds 5 the action fails 5 seconds after the latest arrow update.
            StopFailRoutined();
            if (_data.HasShowArrowSeconds && _data.ShowArrowSeconds > 0)
            {
                _failRoutined = FailAfter(_data.ShowArrowSeconds);
                Main.Instance.StartCoroutine(_failRoutined);
            }
        }

        private void StopFailRoutined()
        {
            if (_failRoutined != null)
            {
                // The coroutine was started on Main.Instance, so it is stopped there too.
                Main.Instance.StopCoroutine(_failRoutined);
            }
            _failRoutined = null;
        }

        private IEnumerator FailAfter(float seconds)
        {
            yield return new WaitForSeconds(seconds);

            _isFailed = true;
        }

        private string GetTravelMapButtonName()
        {
            return "ButtonMap";
        }

        private string GetZoneButtonName()
        {
            // For ZoneId 3 this yields "Zone3Button", which must equal the GameObject name that
            // OnInput compares against.
            return "Zone" + _travelZone.ZoneId + "Button";
        }

        private string GetPointButtonName()
        {
            return "TravelPoint" + _travelPoint.Id;
        }

        protected override void OnStart()
        {
            // When the battle map is already open, the map button step is skipped.
            _showArrowState = Game.Instance.Location.StateManager.GetState() is MainStateBattleMap
                ? ShowArrowState.ShowArrowOnZone
                : ShowArrowState.ShowArrowOnMap;

            Game.Instance.Location.StateManager.OnStateChanged += OnStateChanged;

            GetGuiManager().OnHideDialog += OnHideDialog;
            GetGuiManager().OnShowDialog += OnShowDialog;

            BattleMapScreen.OnRefresh += OnBattleMapScreenRefresh;

            UpdateTutorialArrow();
        }

        protected override void OnStop()
        {
            // Only the location-state unsubscription is guarded against a missing Game.Instance;
            // the other handlers are removed unconditionally.
            if (Game.Instance != null)
            {
                Game.Instance.Location.StateManager.OnStateChanged -= OnStateChanged;
            }

            GetGuiManager().OnHideDialog -= OnHideDialog;
            GetGuiManager().OnShowDialog -= OnShowDialog;

            BattleMapScreen.OnRefresh -= OnBattleMapScreenRefresh;

            if (_tutorialView != null)
            {
                _tutorialView.HideNpcFromTutorialAction();
                _tutorialView.HideArrow();
            }
            StopFailRoutined();

            DisableInput();
        }

        private void OnShowDialog(BaseDialog dialog)
        {
            // Any dialog opening fails the action. OnHideDialog then overwrites the flag, so
            // closing a dialog whose FailArrowNavigation is false clears that failure.
            _isFailed = true;
        }

        private void OnHideDialog(BaseDialog dialog)
        {
            _isFailed = dialog.FailArrowNavigation;
        }

        private void UpdateTutorialArrow()
        {
            bool bIsComplete = IsComplete();
            bool bIsFailed = IsFailed();
            // Once finished, nothing is redrawn and the timer is not restarted.
            if (bIsComplete || bIsFailed)
            {
                return;
            }

            TryStartFailRoutined();

            // Input is reset and disabled before the single expected button is allowed, so only
            // that button stays usable while its arrow shows.
            TutorialViewInputFilter.AllowAllUiElements();
            DisableInput();

            switch (_showArrowState)
            {
                case ShowArrowState.ShowArrowOnMap:
                    AllowUiElements(new List<string> { GetTravelMapButtonName() });
                    ShowArrowOnUiElement(GetTravelMapButtonName(), ArrowOrientation.DOWN, Vector2.zero, _data.ArrowScale);
                    break;

                case ShowArrowState.ShowArrowOnZone:
                    AllowUiElements(new List<string> { GetZoneButtonName() });
                    ShowArrowOnUiElement(GetZoneButtonName(), ArrowOrientation.DOWN, Vector2.zero, _data.ArrowScale);
                    break;

                case ShowArrowState.ShowArrowOnPoint:
                    AllowUiElements(new List<string> { GetPointButtonName() });
                    ShowArrowOnUiElement(GetPointButtonName(), ArrowOrientation.DOWN, Vector2.zero, _data.ArrowScale);
                    break;

                default:
                    Sh.Utils.Log.Logger.Error("invalid state!");
                    break;
            }
        }

        public override void OnInput(GameObject ui)
        {
            if (ui == null)
            {
                // A tap that hits no UI object counts as a failure.
                _isFailed = true;
                return;
            }

            if (ui.name == GetTravelMapButtonName())
            {
                // The NPC is hidden after the first correct tap and stays hidden for the later
                // steps.
                _tutorialView.HideNpcFromTutorialAction();
                _showArrowState = ShowArrowState.ShowArrowOnZone;
            }
            else if (ui.name == GetZoneButtonName())
            {
                _showArrowState = ShowArrowState.ShowArrowOnPoint;
            }
            else if (ui.name == GetPointButtonName())
            {
                _isComplete = true;
            }
            else
            {
                // Tapping any button other than the three expected ones fails the action.
                _isFailed = true;
            }

            UpdateTutorialArrow();
        }

        private void OnStateChanged(ILocationState currentState)
        {
            // Changes that stay in MainStateBattleMap are ignored; any other state fails the
            // action.
            if (currentState is MainStateBattleMap)
            {
                return;
            }

            _isFailed = true;
        }

        private void OnBattleMapScreenRefresh()
        {
            // A screen refresh redraws the arrow for the current step and restarts the timer.
            UpdateTutorialArrow();
        }

        public override bool IsComplete()
        {
            return _isComplete;
        }

        public override bool IsFailed()
        {
            return _isFailed;
        }
    }
}
