/*
 * Explains how a limited customization item is obtained from a time-bound source: a lottery, a
 * collection set or a festival zone. Init looks up the item's source group and creates a
 * controller for its source type. InternalInit then shows one of two states. In the active state
 * it shows the description, a countdown and a button that opens the source's UI. In the
 * unavailable state it shows a generic notice with the source description underneath. While the
 * active state shows, a coroutine waits out the remaining time and then runs InternalInit again; a
 * new Init or OnDisable stops it.
 */
using Sh.Collections;
using Sh.Lottery;
using Sh.Settings;
using Sh.Tutorial;
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI
{
    public class CustomizeCastleItemLimitedBlock : MonoBehaviour
    {
        [SerializeField]
        private Text _descriptionText;

        [SerializeField]
        private Text _extraDescriptionText;

        [SerializeField]
        private Timer _timer;

        [SerializeField]
        private DesaturatableButton _button;

        /// <summary>
        /// Holds the single pending wait, so it can be stopped before a new item is shown.
        /// </summary>
        private Coroutine _waitCoroutine;

        /// <summary>
        /// Each source type maps to one controller; any other type throws NotImplementedException.
        /// </summary>
        private ILimitedCustomizeItemViewController CreateController(CustomizeSourceGroup sourceGroup)
        {
            switch (sourceGroup.SourceType)
            {
                case CustomizeSourceType.CUSTOMIZE_SOURCE_LOTTERY:
                    return new LotteryItemController(sourceGroup);
                case CustomizeSourceType.CUSTOMIZE_SOURCE_COLLECTIONS:
                    return new CollectionItemController(sourceGroup);
                case CustomizeSourceType.CUSTOMIZE_SOURCE_FESTIVAL_ZONE:
                    return new FestivalZoneItemController(sourceGroup);
                default:
                    throw new NotImplementedException("Implement customize source type: " + sourceGroup.SourceType);
            }
        }

        public void Init(CustomizeCastleItemInfo item)
        {
            // Stops the previous item's wait first, so it cannot later redraw this block with an
            // old controller.
            StopWaitCoroutine();

            // Without obtain rules or a source group id, an error is logged and the block keeps
            // whatever it showed before.
            if (item.ObtainRules == null || !item.ObtainRules.HasSourceGroupId)
            {
                Log.Logger.Error("No obtain rules for customizeItem " + item.Id);
                return;
            }

            CustomizeSourceGroup sourceGroup = DataHelper.CastleCustomize.GetSourceGroup(item.ObtainRules.SourceGroupId);

            ILimitedCustomizeItemViewController controller = CreateController(sourceGroup);

            InternalInit(controller);
        }

        private void InternalInit(ILimitedCustomizeItemViewController controller)
        {
            if (controller.IsEventActive())
            {
                _descriptionText.text = Localization.Get(controller.DescriptionLid);
                _extraDescriptionText.gameObject.SetActive(false);

                // Remaining time is end time minus current server time; an end of 5000 at server
                // time 2000 leaves 3000.
                int endTime = controller.GetEndTime();
                int milliSecondsLeft = endTime - GameTime.ServerTime;

                _timer.gameObject.SetActive(true);
                // The timer gets the remaining value and no completion callback; the wait
                // coroutine handles the switch to the unavailable state.
                _timer.Init(milliSecondsLeft, null);

                _button.gameObject.SetActive(true);
                // The button is shown in its normal, undesaturated state and opens the source's UI
                // when clicked.
                _button.SetDesaturatedState(false);
                _button.Init(controller.ShowUi, null);

                // Starts the wait that runs InternalInit again once the same remaining value has
                // passed.
                _waitCoroutine = StartCoroutine(WaitForEndOfEvent(controller, milliSecondsLeft));
            }
            else
            {
                // In the unavailable state, the main text shows a generic notice and the source
                // description moves to the extra line, with no timer or button.
                _descriptionText.text = Localization.Get("LID.CustomizeCastle.Event.Unavailable");
                _extraDescriptionText.gameObject.SetActive(true);
                _extraDescriptionText.text = Localization.Get(controller.DescriptionLid);

                _timer.gameObject.SetActive(false);

                _button.gameObject.SetActive(false);
            }
        }

        private void StopWaitCoroutine()
        {
            // Nothing is running, so there is nothing to stop.
            if (_waitCoroutine == null)
            {
                return;
            }
            StopCoroutine(_waitCoroutine);
            _waitCoroutine = null;
        }

        private IEnumerator WaitForEndOfEvent(ILimitedCustomizeItemViewController controller, int eventEndsIn)
        {
            yield return new WaitForSeconds(eventEndsIn);
            InternalInit(controller);
        }

        private void OnDisable()
        {
            // Also clears the stored reference, so a later Init does not try to stop a coroutine
            // that has already ended.
            StopWaitCoroutine();
        }

        /// <summary>
        /// Per-source behaviour. GetEndTime is called only after IsEventActive has returned true.
        /// </summary>
        private interface ILimitedCustomizeItemViewController
        {
            bool IsEventActive();
            int GetEndTime();
            void ShowUi();
            string DescriptionLid { get; }
        }

        private class LotteryItemController : ILimitedCustomizeItemViewController
        {
            private readonly int _lotteryId;

            public LotteryItemController(CustomizeSourceGroup sourceGroup)
            {
                _lotteryId = sourceGroup.SourceId;
                DescriptionLid = sourceGroup.DescriptionLid;
            }

            public bool IsEventActive()
            {
                // Active while the session has a lottery with this id; GetEndTime and ShowUi look
                // that lottery up again.
                return Main.Instance.Session.Lotteries.HasLottery(_lotteryId);
            }

            public int GetEndTime()
            {
                return Main.Instance.Session.Lotteries.GetLottery(_lotteryId).GetEndTime();
            }

            public void ShowUi()
            {
                // Closes the open dialogs, including this screen, before opening the lottery.
                Main.Instance.GuiManager.CloseActiveDialogs();

                Main.Instance.GuiManager.ShowDialog<LotteryDialog>().Init(Main.Instance.Session.Lotteries.GetLottery(_lotteryId));
            }

            public string DescriptionLid { get; private set; }
        }

        private class CollectionItemController : ILimitedCustomizeItemViewController
        {
            private readonly int _setId;

            public CollectionItemController(CustomizeSourceGroup sourceGroup)
            {
                _setId = sourceGroup.SourceId;
                DescriptionLid = sourceGroup.DescriptionLid;
            }

            public bool IsEventActive()
            {
                // A set missing from the session counts as inactive.
                ICollectionSetManager collectionSet = GetCollectionSet();
                if (collectionSet == null)
                {
                    return false;
                }
                var collectionTime = collectionSet.GetTime();
                // Active only if the event is not finished and its full finish time has not
                // passed: a finish at 1000 is active at server time 999 and inactive at 1001.
                return !collectionTime.IsEventFinished() && collectionTime.GetFullFinishServerTime() >= GameTime.ServerTime;
            }

            public int GetEndTime()
            {
                // Assumes the set exists, which IsEventActive has checked just before.
                return GetCollectionSet().GetTime().GetFullFinishServerTime();
            }

            public void ShowUi()
            {
                Main.Instance.GuiManager.CloseActiveDialogs();
                Main.Instance.GuiManager.ShowDialog<CollectionsDialog>().Init(GetCollectionSet());
            }

            public string DescriptionLid { get; private set; }

            private ICollectionSetManager GetCollectionSet()
            {
                return Main.Instance.Session.Collections.GetCollectionSet(_setId);
            }
        }

        private class FestivalZoneItemController : ILimitedCustomizeItemViewController
        {
            private readonly int _festivalZoneId;

            public FestivalZoneItemController(CustomizeSourceGroup sourceGroup)
            {
                _festivalZoneId = sourceGroup.SourceId;
                DescriptionLid = sourceGroup.DescriptionLid;
            }

            public bool IsEventActive()
            {
                // When no festival zone is active, the zone lookup is skipped.
                if (!Main.Instance.Session.TravelMap.FestivalZones.HasActive())
                {
                    return false;
                }

                var zoneProvider = GetZone();
                // The zone must exist and also report itself active by time.
                return zoneProvider != null && zoneProvider.IsActiveByTime;
            }

            public int GetEndTime()
            {
                var zoneProvider = GetZone();
                // Ends at whichever comes first: a switch-off at 800 and an end at 1000 give 800.
                return zoneProvider.SwitchOffTime < zoneProvider.EndTime
                    ? zoneProvider.SwitchOffTime
                    : zoneProvider.EndTime;
            }

            private Sh.Festivals.TravelZone.FestivalContentTravelZoneProvider GetZone()
            {
                // Returns the first zone with this id, or null when none matches.
                return Main.Instance.Session.TravelMap.FestivalZones
                    .GetFestivalZones().FirstOrDefault(z => z.ZoneId == _festivalZoneId);
            }

            public void ShowUi()
            {
                Main.Instance.GuiManager.CloseActiveDialogs();
                // Opens the global map, then tries to point an arrow at the festival button.
                Main.Instance.Session.TravelMap.ShowGlobalMap();
                TryShowArrowOnZone();
            }

            private void TryShowArrowOnZone()
            {
                // No arrow is scheduled while a tutorial is being scheduled.
                if (ScheduledTutorialEntity.IsSchedulingNow())
                {
                    return;
                }
                // A subtutorial step shows a downward arrow on the UI element named
                // festival_button, offset 75 units up.
                TutorialStep step = TutorialStepBuilder.Create()
                    .AddActionShowArrowOnUi("festival_button", ArrowOrientation.DOWN, offset: new Pair(0, 75))
                    .Build();
                Main.Instance.Session.Tutorial.ScheduleSubtutorial(step);
            }

            public string DescriptionLid { get; private set; }
        }
    }
}
