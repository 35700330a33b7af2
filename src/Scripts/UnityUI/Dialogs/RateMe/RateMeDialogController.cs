/*
 * Decides whether to show a rating prompt whenever a rate-me state arrives from the server, and
 * reports the player's answer back as a new state. The constructor subscribes Init to
 * RateMeCommands.OnStateInit. Init reads the settings, checks the enable flag and CheckForShow,
 * then queues the dialog. OnDialogShown wires the delay and rate callbacks, and each builds a
 * RateMeState and sends it through RateMeCommands.SendState. The latest received state is kept in
 * _state and read by the delay, check and battle-count paths. Destroy must be called to remove the
 * subscription.
 */
using Scripts.ServerInteraction.Commands;
using Sh;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.GlobalSettings.Types;
using Sh.UnityUI;
using Sh.Utils.Log;

namespace Scripts.UnityUI.Dialogs.RateMe {
    public class RateMeDialogController {
        private RateMeState _state;
        private RateMeDialogSettings _settings;

        /// <summary>
        /// The subscription keeps this controller reachable from RateMeCommands until Destroy runs,
        /// and every OnStateInit raise re-runs the show check.
        /// </summary>
        public RateMeDialogController()
        {
            RateMeCommands.OnStateInit += Init;
        }

        /// <summary>
        /// The state is stored before the enable check, so later callbacks see it even when the
        /// dialog is disabled. The state may be null, and CheckForShow treats null as never shown.
        /// </summary>
        private void Init(RateMeState state)
        {
            _state = state;
            _settings = DataHelper.GlobalSettings.RateMeDialogSettings;
            if (!_settings.Enable) {
                return;
            }

            if (!CheckForShow()) {
                return;
            }

            // The dialog goes through the dialogs queue, so OnDialogShown runs only when it is
            // actually displayed, not necessarily right away.
            Main.Instance.GuiManager.DialogsQueue.ShowQueuedDialog<RateMeDialog>(OnDialogShown);
        }

        private void OnDialogShown(BaseDialog dialog)
        {
            (dialog as RateMeDialog).Init(OnDelayClicked, OnRateClicked);
        }

        /// <summary>
        /// With MinRatingForSuccessShow 4, a rating of 5 opens the store page and a rating of 3
        /// opens support. In both cases the state is then sent as rated.
        /// </summary>
        private void OnRateClicked(int rating)
        {
            if (rating >= _settings.MinRatingForSuccessShow) {
                DeviceUtils.OpenStoreOnApplication();
            } else {
                ShowSupportWindow();
            }
            SendRatedState(rating);
        }

        private void SendRatedState(int rating)
        {
            // The arguments in order are last shown time, rated flag, rating, shown count, client
            // version and battles since last shown, as the mapping in UpdateBattlesCount shows.
            // Rating resets the shown count to 1 and the battle counter to 0.
            RateMeState state = new RateMeState(
                GameTime.ServerTime,
                true,
                rating, 1,
                BuildVersion.Version,
                0);
            RateMeCommands.SendState(state);
        }

        private static void ShowSupportWindow()
        {
            MRGSWrapper.OpenSupportOnMakeRequestCategory();
        }

        private void OnDelayClicked()
        {
            // Delaying keeps any earlier rating and marks the state as not rated. It raises the
            // shown count (2 becomes 3, absent becomes 1) and resets the battle counter to 0.
            RateMeState state = new RateMeState
            (
                GameTime.ServerTime,
                false, _state != null && _state.HasRating ? (int?)_state.Rating : null,
                _state != null && _state.HasShownCount ? _state.ShownCount + 1 : 1,
                BuildVersion.Version,
                0);
            RateMeCommands.SendState(state);
        }

        /// <summary>
        /// Nothing is shown without a last battle result. A LastShownTime of 0 counts as never
        /// shown: the first prompt then needs a PVE win at a travel point no lower than
        /// LastPassedPve, inside a DEFAULT zone. Any other first-time case falls through to false.
        /// </summary>
        private bool CheckForShow()
        {
            BattleResult result = Main.Instance.Session.LastBattleResult.Get();
            if (result == null) {
                return false;
            }

            if (_state == null || _state.LastShownTime == 0) {
                if (result.InitialState.BattleType == BattleType.PVE_BATTLE_TYPE &&
                    result.Result == BattleResultType.WIN) {
                    // With LastPassedPve 10, a win at point 9 is refused and a win at point 10
                    // goes on to the zone check.
                    if (result.InitialState.TravelPointId < _settings.LastPassedPve) {
                        return false;
                    }

                    TravelPoint point = DataHelper.TravelMap.GetTravelPointById(result.InitialState.TravelPointId);
                    if (point != null) {
                        TravelZone zone = DataHelper.TravelMap.GetTravelZoneFromPoint(point);
                        if (zone != null) {
                            return zone.Type == TravelZone.Types.ZoneType.DEFAULT;
                        }
                    }
                }
            } else {
                // Shown counts at or above MaxShowCount stop all further prompts, whether the
                // player rated or delayed.
                if (_state.ShownCount >= _settings.MaxShowCount) {
                    return false;
                }

                // A player who rated is asked again only after a low rating, on a newer client
                // version, and after enough battles.
                if (_state.WasRated) {
                    if (_state.Rating >= _settings.MinRatingForSuccessShow) {
                        return false;
                    }

                    if (_state.LastClientVersion == BuildVersion.Version) {
                        return false;
                    }

                    // With NewVersionBattleCount 3, a stored count of 1 gives 2 < 3, so the count
                    // is raised to 2 and the prompt is refused. On the next check 3 < 3 is false,
                    // so the prompt is shown.
                    if (_state.BattlesFromLastShown + 1 < _settings.NewVersionBattleCount) {
                        UpdateBattlesCount();
                        return false;
                    }

                    return true;
                }

                // A player who delayed sees the prompt once NextShowDelay has passed. With
                // LastShownTime 1000 and delay 500, it is shown when server time exceeds 1500.
                return _state.LastShownTime + _settings.NextShowDelay < GameTime.ServerTime;
            }

            return false;
        }

        /// <summary>
        /// Sends a copy of the current state with only the battle counter raised by one. Fields
        /// absent in the stored state stay null rather than being filled with defaults.
        /// </summary>
        private void UpdateBattlesCount()
        {
            RateMeState state;
            if (_state == null) {
                state = new RateMeState(null, null, null, null, null, 1);
            } else {
                state = new RateMeState(
                    _state.HasLastShownTime ? (int?)_state.LastShownTime : null,
                    _state.HasWasRated ? (bool?)_state.WasRated : null,
                    _state.HasRating ? (int?)_state.Rating : null,
                    _state.HasShownCount ? (int?)_state.ShownCount : null,
                    _state.LastClientVersion,
                    _state.HasBattlesFromLastShown ? _state.BattlesFromLastShown + 1 : 1);
            }
            RateMeCommands.SendState(state);
        }

        public void Destroy()
        {
            RateMeCommands.OnStateInit -= Init;
        }
    }
}
