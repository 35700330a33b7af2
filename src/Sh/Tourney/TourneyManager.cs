/*
 * Owns all client-side tournament state: one current state object built by TourneyStateFactory,
 * plus common data, current-season info, full tops, season history and the notification panel
 * controller. Server data enters through ProcessFullInfo or ProcessState. Common data is always
 * loaded. The current state then either reloads itself, if it accepts the data, or is replaced
 * through SetState, which exits the old state, enters the new one, raises StateChanged and then
 * refreshes the panel. Game-time ticks are forwarded to common data, the state and its UI helper,
 * and a season change resets the history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.ServerInteraction;
using Sh.Tourney;
using Sh.Tourney.Seasons;
using Sh.Tourney.States;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen;
using Sh.UnityUI.Dialogs.Tourney.NotificationPanel;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh.Tourney
{
    public class TourneyManager : ITimeDependentBehaviour
    {
        /// <summary>
        /// The factory receives this manager, so the states it creates can reach back into it.
        /// </summary>
        private readonly TourneyStateFactory _stateFactory;
        private readonly TourneyCurrentSeasonState _currentSeasonState;
        private readonly TourneySeasonsFullTops _fullTops;
        private readonly TourneySeasonsHistory _history;
        private readonly CommonTourneyData _commonData;
        /// <summary>
        /// Never null after construction; it is replaced only through SetState.
        /// </summary>
        private AbstractTourneyState _currentState;
        private readonly TourneyNotificationPanelController _notificationPanelController;

        public TourneyManager()
        {
            _commonData = new CommonTourneyData();
            _stateFactory = new TourneyStateFactory(this);
            _currentSeasonState = new TourneyCurrentSeasonState();
            // This subscription is removed again in Dispose.
            _currentSeasonState.SeasonChanged += OnSeasonChanged;
            _fullTops = new TourneySeasonsFullTops();
            _history = new TourneySeasonsHistory();
            _notificationPanelController = new TourneyNotificationPanelController(this);
            // Starts in a disabled Unavailable state so that UpdateGameTime, GetState and the UI
            // methods never meet a null state.
            SetState(States.TourneyStateUnavailable.CreateDisabled());
        }

        /// <summary>
        /// Raised after the new state's OnEnter has run.
        /// </summary>
        public event Action StateChanged;

        #region Read-only data

        public CommonTourneyData Common
        {
            get { return _commonData; }
        }

        public TourneyCurrentSeasonState CurrentSeasonState
        {
            get { return _currentSeasonState; }
        }

        public TourneySeasonsFullTops FullTops
        {
            get { return _fullTops; }
        }

        public TourneySeasonsHistory History
        {
            get { return _history; }
        }

        public TourneyNotificationPanelController NotificationPanelController
        {
            get { return _notificationPanelController; }
        }

        #endregion

        private void OnSeasonChanged()
        {
            _history.Reset();
        }

        #region State

        public AbstractTourneyState GetState()
        {
            return _currentState;
        }

        /// <summary>
        /// Yields null when the current state is not of the requested type; IsShopAvailable uses
        /// this as a type test.
        /// </summary>
        [CanBeNull]
        private TTourneyState GetState<TTourneyState>()
            where TTourneyState : AbstractTourneyState
        {
            return _currentState as TTourneyState;
        }

        #endregion

        public void Dispose()
        {
            if (_currentState != null)
            {
                // The active state is exited on teardown, just as on a switch in SetState.
                _currentState.OnExit();
            }
            _currentSeasonState.SeasonChanged -= OnSeasonChanged;
            _notificationPanelController.Dispose();
        }

        public void UpdateGameTime()
        {
            // Order: common data first, then the state, then the state's UI helper.
            _commonData.UpdateGameTime();
            _currentState.UpdateGameTime();
            _currentState.GetUiHelper().UpdateGameTime();
        }

        public TimeDependentType GetTimeDependentType()
        {
            return TimeDependentType.SessionBehaviour;
        }

        public int GetTimeDependentId()
        {
            return TimeDependentId.TourneyManager;
        }

        #region Load methods

        public void ProcessState(TourneyState state)
        {
            // Common data is loaded before the state decision, so a new state built below already
            // sees the updated data.
            _commonData.LoadFromState(state);
            // When the current state accepts the data, it reloads in place with no exit, enter,
            // StateChanged or panel refresh; otherwise the factory builds a new state.
            if (_currentState.CanBeLoadedFrom(state))
            {
                _currentState.LoadFromServer(state);
            }
            else
            {
                SetState(_stateFactory.CreateFromServerData(state));
                // The panel is refreshed here only after a state switch.
                _notificationPanelController.TourneyStateChanged();
            }
        }

        public void ProcessFullInfo(FullTourneyInfoResponse concreteData)
        {
            // Order: season info, then the player's state, then the shop; a null shop entry is
            // ignored by ProcessShop.
            _currentSeasonState.Process(concreteData.CurrentSeasonInfo);
            ProcessState(concreteData.PlayerTourneyState);
            ProcessShop(concreteData.ShopEntry);
        }

        private void SetState(AbstractTourneyState value)
        {
            if (_currentState != null)
            {
                // The old state exits before the field is replaced, so only one state is entered
                // at a time.
                _currentState.OnExit();
            }
            _currentState = value;
            _currentState.OnEnter();

            if (StateChanged != null)
            {
                StateChanged();
            }
        }

        #endregion

        #region Shop methods

        public void ProcessShop(TourneyShopEntry shopEntry)
        {
            // A missing shop entry leaves the shop as it was.
            if (shopEntry == null)
            {
                return;
            }

            TourneyShop tourneyShop = ShopManager.GetShop<TourneyShop>();
            // Generated equipment is loaded and OnResponse runs before the goods list is read for
            // matching below.
            tourneyShop.GeneratedEquipmentGoods.ProcessState(shopEntry.GeneratedEquipmentsList);
            tourneyShop.OnResponse();

            List<IShopGoodEntity> shopGoods = tourneyShop.GetShopGoods();
            var processedGoods = new List<IShopGoodEntity>();
            foreach (GeneratedEquipmentGoodEntry generatedEquipmentGood in shopEntry.GeneratedEquipmentsList)
            {
                // Goods are matched by numeric id; an id with no matching good is logged and
                // skipped.
                IShopGoodEntity currentEntity = shopGoods.FirstOrDefault(element => element.GetId().AsInt() == generatedEquipmentGood.ShopGoodId);
                if (currentEntity == null)
                {
                    Logger.ErrorFormat("Cant find shopGood with id {0}", generatedEquipmentGood.ShopGoodId);
                    continue;
                }
                // A good listed twice in the same entry is logged and kept only once.
                if (processedGoods.Contains(currentEntity))
                {
                    Logger.ErrorFormat("Duplicate shopGood with id {0}", generatedEquipmentGood.ShopGoodId);
                    continue;
                }
                processedGoods.Add(currentEntity);
            }

            // The goods are sorted with the tourney comparator before being handed over, together
            // with the cooldown finish time.
            processedGoods.Sort(DataHelper.Tourney.ReplaceableGoodsComparator);
            tourneyShop.ReplaceableGoods.ProcessState(shopEntry.CdFinishTime, processedGoods);
        }

        #endregion

        #region UI-methods

        public bool IsShopAvailable()
        {
            // The shop counts as available in every state except Unavailable.
            return GetState<States.TourneyStateUnavailable>() == null;
        }

        public void DisplayUnavailableMessage()
        {
            // UI actions go to the current state's UI helper, so their behaviour depends on which
            // state is active.
            GetState().GetUiHelper().DisplayUiUnavailableMessage();
        }

        public void TryOpenUi()
        {
            GetState().GetUiHelper().TryOpenUi();
        }

        #endregion
    }
}
