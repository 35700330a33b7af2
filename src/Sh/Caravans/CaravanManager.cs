/*
 * Keeps the player's caravan grade, any timed upgrade, and the caravan travels and zone rewards,
 * all loaded from a server state response. InitState replaces the local state and refreshes the
 * caravan dialog if one is open. User actions (start, instant or force upgrade, send caravan,
 * claim reward, refresh rewards) check resources, deduct them locally, send a request, and several
 * then call SendStateRequest. UpdateGameTime completes a running upgrade once its time has passed.
 * Current, Next and Max look caravans up in the data list by grade, so InitState must run before
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Checkers;
using Sh.LocationState;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using UnityEngine;

namespace Sh.Caravans
{
    public class CaravanManager : ICaravansManager, ITimeDependentBehaviour
    {
        /// <summary>
        /// Grade of the player's caravan, matched against Caravan.Grade by Current and Next; raised
        /// locally by instant or force upgrade and by ManageGrading when the timer runs out.
        /// </summary>
        private int _currentGrade;

        /// <summary>
        /// Server time at which the running upgrade began; 0 means no upgrade is in progress, which
        /// CaravanIsGrading and ManageGrading rely on.
        /// </summary>
        private int _upgradeStartTime;

        private IList<CaravanStateResponse.Types.CaravanTravel> _currentTravels;

        private IList<CaravanStateResponse.Types.CaravanAvailableZone> _availableCaravans;

        /// <summary>
        /// Stays null until ShowCaravanObject runs, which is why TryClick checks it first.
        /// </summary>
        private CaravanObject _caravan;

        private IList<CaravanZoneSettings> _settings;

        private IList<Caravan> _caravans;

        /// <summary>
        /// Set by ShowCaravans; InitState refreshes it only when it is not null.
        /// </summary>
        private CaravanDialog _dialog;

        #region Logic

        /// <summary>
        /// Builds new lists from the response's travel and zone lists and reloads caravan and zone
        /// settings, so any later state response fully replaces what was held before.
        /// </summary>
        public void InitState(CaravanStateResponse stateResponse)
        {
            _currentGrade = stateResponse.Grade;
            _upgradeStartTime = stateResponse.UpgradeStartTime;
            _settings = DataHelper.GetZoneCaravans();
            _caravans = DataHelper.GetCaravans();
            _currentTravels = new List<CaravanStateResponse.Types.CaravanTravel>();
            foreach (var item in stateResponse.TravelsList)
            {
                _currentTravels.Add(item);
            }
            _availableCaravans = new List<CaravanStateResponse.Types.CaravanAvailableZone>();
            foreach (var item in stateResponse.AvailableZonesList)
            {
                _availableCaravans.Add(item);
            }
            if (_dialog != null)
            {
                _dialog.Refresh(_settings, _availableCaravans, _currentTravels, _currentGrade, TryClaimReward);
            }
        }

        public bool TryClick(Vector2 screenPosition)
        {
            if (_caravan == null)
            {
                return false;
            }
            if (!_caravan.IsScreenPointInCaravanObject(screenPosition))
            {
                return false;
            }
            Game.Instance.Location.SetState(new MainStateSelectedCaravan());
            return true;
        }

        public bool CaravanIsGrading()
        {
            // Example: start 1000 and UpgradeTime 600 give finish 1600, so this is true while
            // server time is below 1600; a start of 0 always gives false.
            int finishTime = _upgradeStartTime + Current().UpgradeTime;
            return _upgradeStartTime > 0 && GameTime.ServerTime < finishTime;
        }

        private void ShowCaravanObject()
        {
            _caravan = new CaravanObject();
            _caravan.AddView();
            // When an upgrade is already running as the object is created, its progress display is
            // resumed with the time that is left.
            if (CaravanIsGrading())
            {
                ChangeCaravanObject();
            }
        }

        private void ChangeCaravanObject()
        {
            // Remaining time is UpgradeTime minus elapsed time: with UpgradeTime 600, start 1000
            // and server time 1200, it passes 400 left out of 600.
            _caravan.StartUpgrade(Current().UpgradeTime - (GameTime.ServerTime - _upgradeStartTime), Current().UpgradeTime);
        }

        public Caravan Current()
        {
            // Single throws when no caravan, or more than one, has the current grade.
            return _caravans.Single(caravan => caravan.Grade == _currentGrade);
        }

        public Caravan Max()
        {
            // Keeps the caravan with the highest grade, the earlier one on a tie; Aggregate throws
            // on an empty list.
            return _caravans.Aggregate((caravan1, caravan2) => caravan1.Grade >= caravan2.Grade ? caravan1 : caravan2);
        }

        public bool HasNext()
        {
            // ShowUpgrade checks this first because Next would throw when no caravan has the next
            // grade.
            return _caravans.Any(caravan => caravan.Grade == _currentGrade + 1);
        }

        public Caravan Next()
        {
            return _caravans.Single(caravan => caravan.Grade == _currentGrade + 1);
        }

        public void InstantUpgrade()
        {
            // The diamond price is derived from the current caravan's upgrade price and upgrade
            // time.
            ResourcesCollection price = MoneyUtils.GetDiamondsToInstantUpgrade
                (ResourcesCollection.CreateFromData(Current().UpgradePrice), Current().UpgradeTime);
            CheckerCase checker = CheckerCaseFactory.CreateForInstantUpgradeCaravan(price);
            // The method passes itself as the checker's callback; when the check fails, nothing is
            // charged or sent.
            if (!ComplexChecker.CheckAndShowDialog(checker, InstantUpgrade))
            {
                return;
            }
            // Invert turns the price into negative amounts, so the diamonds are deducted locally
            // before the request goes out.
            Game.Instance.Location.OurResources.DeltaResources(price.Invert());
            SendInstantGrade(price);
            // The grade rises at once and the timer is cleared, so ManageGrading has nothing left
            // to complete.
            _currentGrade++;
            _upgradeStartTime = 0;
        }

        private static void SendInstantGrade(ResourcesCollection diamondsToForce)
        {
            // Only the diamond amount from the price collection is sent.
            GameRequest request = new ExtendedGameRequest<InstantUpgradeCaravanRequest>(BaseRequest.Types.Type.INSTANT_UPGRADE_CARAVAN, GameTime.ServerTime, InstantUpgradeCaravanRequest.Cmd,
                InstantUpgradeCaravanRequest.CreateBuilder().SetDiamonds(diamondsToForce[ResourceType.DIAMOND]).Build());
            ServerConnector.Instance.Send(request);
        }

        public void StartUpgrade()
        {
            ResourcesCollection price = ResourcesCollection.CreateFromData(Current().UpgradePrice);
            CheckerCase checker = CheckerCaseFactory.CreateForUpgradeCaravan(price);
            if (!ComplexChecker.CheckAndShowDialog(checker, StartUpgrade))
            {
                return;
            }
            Game.Instance.Location.OurResources.DeltaResources(price.Invert());
            ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.UPGRADE_CARAVAN, GameTime.ServerTime));
            // Elapsed time is 0 right after this, so ChangeCaravanObject shows the full
            // UpgradeTime as remaining.
            _upgradeStartTime = GameTime.ServerTime;
            ChangeCaravanObject();
        }

        public void ShowUpgrade()
        {
            if (!HasNext())
            {
                return;
            }
            CaravanUpgradeDialog dialog = Main.Instance.GuiManager.ShowDialog<CaravanUpgradeDialog>();
            dialog.Init(Current(), InstantUpgrade, StartUpgrade);
        }

        public void ForceUpgrade()
        {
            // The diamond cost is derived from the time left on the running upgrade.
            int diamonds = MoneyUtils.GetDiamondsToForce(LeftUpgradeTime(), ProcessTimeCost.Types.ProcessType.CARAVAN_UPGRADE_PROCESS);
            ResourcesCollection res = new ResourcesCollection(ResourceType.DIAMOND, diamonds);
            CheckerCase checker = CheckerCaseFactory.CreateForHasEnoughResources(res, null);
            if (!ComplexChecker.CheckAndShowDialog(checker, ForceUpgrade))
            {
                return;
            }
            // A fresh collection is built for the deduction rather than reusing res; both hold the
            // same diamond amount.
            Game.Instance.Location.OurResources.DeltaResources(new ResourcesCollection(ResourceType.DIAMOND, diamonds).Invert());
            GameRequest request = new ExtendedGameRequest<ForceUpgradeCaravanRequest>(BaseRequest.Types.Type.FORCE_UPGRADE_CARAVAN, GameTime.ServerTime, ForceUpgradeCaravanRequest.Cmd,
                ForceUpgradeCaravanRequest.CreateBuilder().SetDiamonds(diamonds).Build());
            ServerConnector.Instance.Send(request);
            _upgradeStartTime = 0;
            _currentGrade++;
            _caravan.StopUpgrade();
        }
    
        /// <summary>
        /// Meaningful only while an upgrade runs, that is while _upgradeStartTime is not 0.
        /// </summary>
        public int LeftUpgradeTime()
        {
            return Current().UpgradeTime - (GameTime.ServerTime - _upgradeStartTime);
        }

        public void ShowCaravans()
        {
            // The dialog is stored so that later InitState calls can refresh it with new state.
            _dialog = Main.Instance.GuiManager.ShowDialog<CaravanDialog>();
            _dialog.Refresh(_settings, _availableCaravans, _currentTravels, _currentGrade, TryClaimReward);
            _dialog.SetSendCaravanAction(SendCaravan);
            _dialog.SetRefreshAction(RefreshRewards);
        }

        private void TryClaimReward()
        {
            // The first travel with a positive zone id is taken as the one to claim; First throws
            // if there is none.
            CaravanStateResponse.Types.CaravanTravel travel = _currentTravels.First(item => item.TravelZoneId > 0);
            // Its rewards are the zone's slot whose Index equals the travel's SlotIndex.
            CaravanStateResponse.Types.SlotRewards rewards = _availableCaravans.First(item => item.ZoneId == travel.TravelZoneId)
                .RewardsList.First(item => item.Index == travel.SlotIndex);
            // Capacity is checked for normal and bonus rewards together; if it is short, a yes/no
            // dialog asks the player, and its answer is passed to ClaimReward.
            if (RewardsManager.EnoughCapacity((rewards.RewardsList.Concat(rewards.BonusRewardsList)).ToList()))
            {
                ClaimReward(true);
            }
            else
            {
                SimpleDialog dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
                dialog.InitYesNoDialog(Localization.Get("LID.Warning"), Localization.Get("LID.NotEnoughPlaceForRewards"), Localization.Get("LID.Window.Button.Ok"), Localization.Get("LID.Window.Button.Cancel"));
                dialog.OnYesNo = ClaimReward;
            }
        }

        private void ClaimReward(bool claim)
        {
            if (!claim)
            {
                return;
            }
            // Bonus resources are worked out from the travel's zone before the claim request is
            // sent.
            CaravanStateResponse.Types.CaravanTravel travel = _currentTravels.First(item => item.TravelZoneId > 0);
            ResourcesCollection bonusRes = GetBonusResources(travel.TravelZoneId);
            if (travel != null)
            {
                GameRequest request = new EmptyGameRequest(BaseRequest.Types.Type.CLAIM_CARAVAN_REWARD);
                ServerConnector.Instance.Send(request);
                CaravanStateResponse.Types.SlotRewards rewards = _availableCaravans.FirstOrDefault(item => item.ZoneId == travel.TravelZoneId)
                    .RewardsList.FirstOrDefault(item => item.Index == travel.SlotIndex);
                // Rewards are given without a capacity check, because TryClaimReward already
                // checked it or the player confirmed.
                RewardsManager.GiveWithoutCheck(rewards.RewardsList);
                RewardsManager.GiveWithoutCheck(rewards.BonusRewardsList);
                Game.Instance.Location.OurResources.DeltaResources(bonusRes);
            }
            // The state request is sent after every accepted claim.
            SendStateRequest();
        }

        private ResourcesCollection GetBonusResources(int zoneId)
        {
            // Picks the tier with the highest DepartedCount that does not exceed the departed-unit
            // count; the first list entry is always the starting choice, even if its count is
            // higher.
            CaravanZoneSettings zone = _settings.FirstOrDefault(item => item.ZoneId == zoneId);
            int departedCount = Game.Instance.Location.DepartedUnitsCount;
            ResourcesPerDepartedUnits resourcesPerDepartedForCurrentCount = null;
            foreach (var resourcesPerDepartedUnits in zone.ResourcesPerDepartedList)
            {
                // Example: tiers 0→2, 5→3 and 10→4 with 7 departed: the first tier is taken, 5
                // replaces it since 5 ≤ 7 and 5 > 0, and 10 is skipped, so the bonus is 3 × 7 =
                // 21.
                if (resourcesPerDepartedForCurrentCount == null || (resourcesPerDepartedUnits.DepartedCount <= departedCount
                    && resourcesPerDepartedUnits.DepartedCount > resourcesPerDepartedForCurrentCount.DepartedCount))
                {
                    resourcesPerDepartedForCurrentCount = resourcesPerDepartedUnits;
                }
            }
            // The chosen tier's amount is multiplied by the full departed count, not by the tier's
            // own count.
            return new ResourcesCollection(zone.ResourceType, resourcesPerDepartedForCurrentCount.Amount * departedCount);
        }

        public void SendCaravan(int zoneId, int index)
        {
            // This request is built without a server time argument, unlike the upgrade requests.
            GameRequest request = new ExtendedGameRequest<SendCaravanRequest>(BaseRequest.Types.Type.SEND_CARAVAN, SendCaravanRequest.Cmd,
                                        SendCaravanRequest.CreateBuilder().SetZoneId(zoneId).SetSlotIndex(index).Build());
            ServerConnector.Instance.Send(request);
            // New state is requested right after sending so the travel lists are updated.
            SendStateRequest();
        }

        /// <summary>
        /// Completes the upgrade once start plus UpgradeTime is at or below server time: start 1000
        /// and time 600 complete at server time 1600.
        /// </summary>
        private void ManageGrading()
        {
            if (_upgradeStartTime == 0)
            {
                return;
            }
            if (_upgradeStartTime + Current().UpgradeTime > GameTime.ServerTime)
            {
                return;
            }
            _currentGrade++;
            _upgradeStartTime = 0;
        }

        private void ManageTravels()
        {
        }

        #endregion Logic

        #region ITimeDependentBehaviour

        /// <summary>
        /// Called for time updates; finishing an upgrade here needs no server request.
        /// </summary>
        public void UpdateGameTime()
        {
            ManageGrading();
            ManageTravels();
        }

        public TimeDependentType GetTimeDependentType()
        {
            return TimeDependentType.LOCATION_BEHAVIOUR;
        }

        public int GetTimeDependentId()
        {
            return 3;
        }

        #endregion ITimeDependentBehaviour

        #region Server requests

        public void SendStateRequest()
        {
            GameRequest request = new EmptyGameRequest(BaseRequest.Types.Type.GET_CARAVAN_STATE);
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// Asks the server to generate new rewards for the zone, then requests the caravan state.
        /// </summary>
        private void RefreshRewards(int zoneId)
        {
            GameRequest request = new ExtendedGameRequest<GenerateNewZoneCaravanRewardsRequest>(BaseRequest.Types.Type.GENERATE_NEW_ZONE_CARAVAN_REWARDS, GameTime.ServerTime, GenerateNewZoneCaravanRewardsRequest.Cmd,
                GenerateNewZoneCaravanRewardsRequest.CreateBuilder().SetZoneId(zoneId).Build());
            ServerConnector.Instance.Send(request);
            SendStateRequest();
        }

        #endregion Server requests
    }
}
