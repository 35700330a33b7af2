/*
 * Builds one offer page inside the offer dialog: callers fill title, timer, description, rewards,
 * buy and old-price controls and an optional custom display, and Clear resets all of it between
 * offers. Content positioned through the scheme grid is not applied at once; it is queued into a
 * single delegate that one end-of-frame coroutine invokes, and that coroutine is recreated when
 * the object is re-enabled. A second coroutine refreshes the countdown label every second from
 * server time. Reward slots and random reward views go straight into grid cells without that
 * deferral.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Offers;
using Sh.ResourceLoading.Icons;
using Sh.Rewards.AdditionalViews;
using Sh.Settings;
using static Sh.Settings.OfferWindowScheme.Types;
using Sh.Storage;
using Sh.UI;
using Sh.Units;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Tooltips;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;
using Resources = UnityEngine.Resources;

namespace Sh.UnityUI.Offer
{
    public class OfferDescriptionPage : MonoBehaviour
    {
        /// <summary>
        /// Pending end-of-frame coroutine that flushes _onLayoutComplete; null when no pass is
        /// pending, which is how EnsureRebuildLayout decides whether to create one.
        /// </summary>
        private IEnumerator _setLayoutCompleteFlagRoutined;
        /// <summary>
        /// Countdown coroutine kept so it can be stopped by Clear or SetExpiredTime and resumed in
        /// OnEnable.
        /// </summary>
        private IEnumerator _updateTimeLeftRoutined;

        [SerializeField] private Text _titleLabel;
        [SerializeField] private OfferSchemeGrid _schemeGrid;
        [SerializeField] private Text _timeLeftDescriptionLabel;
        [SerializeField] private Text _timeLeftLabel;
        [SerializeField] private GameObject _oneShotOfferGameObject;

        [SerializeField] private Text _buyDescriptionLabel;
        [SerializeField] private Text _buyPriceLabel;
        [SerializeField] private Button _buyButton;
        [SerializeField] private GameObject _priceThrobber;
        [SerializeField] private RawIconLoader _rawIconLoader;
        [SerializeField] private Image _background;

        [SerializeField] private Text _oldPriceDescriptionLabel;
        [SerializeField] private Text _oldPriceLabel;
        [SerializeField] private Text _seeEquipmentLabel;

        [SerializeField] private RectTransform _customDisplayHolder;
        /// <summary>
        /// Actions waiting for layout, combined into one multicast delegate and cleared after they
        /// run or on Clear.
        /// </summary>
        private Action _onLayoutComplete;

        /// <summary>
        /// Instance spawned by SetCustomDisplay, torn down in Clear and OnDestroy.
        /// </summary>
        private AbstractOfferCustomDisplay _currentCustomDisplay;

        private void Awake()
        {
            // Starts a layout pass up front; actions queued during setup join it instead of
            // creating another.
            EnsureRebuildLayout();
        }

        private void OnDestroy()
        {
            if (_currentCustomDisplay != null)
            {
                _currentCustomDisplay.Destroy();
            }

            _currentCustomDisplay = null;
        }

        private void EnsureRebuildLayout()
        {
            // At most one layout pass is pending; later calls only add to the queued actions.
            if (_setLayoutCompleteFlagRoutined != null)
            {
                return;
            }

            _setLayoutCompleteFlagRoutined = SetLayoutCompleteFlagRoutined();
            // A coroutine cannot run on an inactive object, so while hidden the enumerator is only
            // stored and OnEnable starts a fresh one.
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(_setLayoutCompleteFlagRoutined);
            }
        }

        private IEnumerator SetLayoutCompleteFlagRoutined()
        {
            // Defers the queued actions to the end of the frame, after layout has been processed.
            yield return new WaitForEndOfFrame();

            // The Unity null check on _titleLabel skips the actions if the page was destroyed in
            // the meantime.
            if (_onLayoutComplete != null && _titleLabel != null)
            {
                _onLayoutComplete();
            }

            _onLayoutComplete = null;
            _setLayoutCompleteFlagRoutined = null;
        }

        private void SetLayoutDependedAction(Action setter)
        {
            // Ensure runs before the append so the action joins the pending pass; if a pass was
            // already pending it simply runs with it.
            EnsureRebuildLayout();
            _onLayoutComplete += setter;
        }

        private void OnEnable()
        {
            // Disabling the object stops its coroutines; starting the same enumerator again
            // resumes the countdown loop where it paused.
            if (_updateTimeLeftRoutined != null)
            {
                StartCoroutine(_updateTimeLeftRoutined);
            }

            if (_setLayoutCompleteFlagRoutined != null)
            {
                // The layout pass is recreated rather than resumed so it waits a full frame again
                // after re-enabling.
                StopCoroutine(_setLayoutCompleteFlagRoutined);
                _setLayoutCompleteFlagRoutined = SetLayoutCompleteFlagRoutined();
                StartCoroutine(_setLayoutCompleteFlagRoutined);
            }
        }

        /// <summary>
        /// Resets every control to its empty state, stops both coroutines and drops queued layout
        /// actions, so the next offer starts from a blank page.
        /// </summary>
        public void Clear()
        {
            _oneShotOfferGameObject.SetActive(false);
            _schemeGrid.Clear();

            if (_updateTimeLeftRoutined != null)
            {
                StopCoroutine(_updateTimeLeftRoutined);
            }

            _updateTimeLeftRoutined = null;
            _titleLabel.text = string.Empty;
            _updateTimeLeftRoutined = null;
            _timeLeftDescriptionLabel.gameObject.SetActive(false);
            _timeLeftLabel.text = string.Empty;
            _buyPriceLabel.text = string.Empty;
            _buyDescriptionLabel.text = string.Empty;
            _buyButton.onClick.RemoveAllListeners();
            _priceThrobber.SetActive(false);
            _background.gameObject.SetActive(false);

            _oldPriceDescriptionLabel.gameObject.SetActive(false);
            _oldPriceLabel.gameObject.SetActive(false);

            // The custom display gets its own Destroy call before its GameObject is removed.
            if (_currentCustomDisplay != null)
            {
                _currentCustomDisplay.Destroy();
                Destroy(_currentCustomDisplay.gameObject);
            }

            _currentCustomDisplay = null;

            if (_setLayoutCompleteFlagRoutined != null)
            {
                StopCoroutine(_setLayoutCompleteFlagRoutined);
            }

            _setLayoutCompleteFlagRoutined = null;
            _onLayoutComplete = null;
        }

        public void SetBackground(string image)
        {
            // The background stays hidden until the icon finishes loading; the callback then shows
            // it at the sprite's native size.
            _rawIconLoader.Load(_background, () =>
            {
                _background.gameObject.SetActive(true);
                _background.SetNativeSize();
            }, image);
        }

        public void SetTitle(string localizedTitle)
        {
            _titleLabel.text = localizedTitle;
        }

        public void SetExpiredTime(bool isOneShot, int expiredTime)
        {
            // The previous countdown is stopped first so it does not keep writing the label once
            // this call replaces or hides it.
            if (_updateTimeLeftRoutined != null)
            {
                StopCoroutine(_updateTimeLeftRoutined);
            }

            // One-shot offers show their marker and hide both timer labels; no countdown is
            // started for them.
            if (isOneShot)
            {
                _oneShotOfferGameObject.SetActive(true);

                _timeLeftDescriptionLabel.gameObject.SetActive(false);
                _timeLeftLabel.gameObject.SetActive(false);
                return;
            }

            _oneShotOfferGameObject.SetActive(false);
            _timeLeftLabel.gameObject.SetActive(true);
            _timeLeftDescriptionLabel.gameObject.SetActive(true);
            _updateTimeLeftRoutined = UpdateTimeLeftRoutined(expiredTime);

            // When inactive the countdown is only stored, and OnEnable starts it later.
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(_updateTimeLeftRoutined);
            }
        }

        private IEnumerator UpdateTimeLeftRoutined(int expiredTime)
        {
            // Time left is recomputed from server time on every tick rather than decremented: with
            // expiredTime 1000 and server time 990 the label shows 10 seconds, then about 9 a
            // second later, until the difference reaches 0 or below.
            for (int timeLeft = expiredTime - GameTime.ServerTime; timeLeft > 0; timeLeft = expiredTime - GameTime.ServerTime)
            {
                _timeLeftLabel.text = DateUtils.FormatSeconds(timeLeft, 3);
                yield return new WaitForSeconds(1f);
            }

            // Reached at once if the offer had already expired when the countdown began.
            _timeLeftLabel.text = Localization.Get("LID.OfferDialog.TimeLeft.Expired");
        }

        public void SetDescription(IList<TextScheme> descriptionScheme)
        {
            // Description text is placed into grid cells, so it is deferred until the layout pass
            // runs.
            SetLayoutDependedAction(() =>
                _schemeGrid.SetDescription(descriptionScheme));
        }

        public void SetDescription(IList<TextScheme> descriptionScheme, IList<string> localizedDescriptions)
        {
            SetLayoutDependedAction(() =>
                _schemeGrid.SetDescription(descriptionScheme, localizedDescriptions));
        }

        public void SetUnitForUpgrade(Unit unit, StoredItem item, int stateEquipStatValue,
            IList<TextScheme> schemeDescription)
        {
            // The unit view is queued first, so it is applied before the description queued below
            // in the same pass.
            SetLayoutDependedAction(() =>
                _schemeGrid.SetUnitForUpgrade(unit, item, stateEquipStatValue));

            // With no description entries only the unit view is shown.
            if (schemeDescription.Count <= 0)
            {
                return;
            }

            // Only the first entry's text is used; its place is replaced by a small-cell area
            // given by positions (3,2) and (3,6), aligned upper left, regardless of where the
            // settings put it.
            var overrideSchemeDescription = new TextPlace(CellSize.CELL_SIZE_SMALL, new CellPosition(3, 2),
                new CellPosition(3, 6));
            var textScheme = new TextScheme(schemeDescription[0].Text,
                Sh.Settings.OfferWindowScheme.Types.TextAnchor.UPPER_LEFT, overrideSchemeDescription);

            SetDescription(new List<TextScheme> {textScheme});
        }

        public void SetUnitForIncreasePotential(Unit unit, int targetPotential)
        {
            SetLayoutDependedAction(() => { _schemeGrid.SetUnitForIncreasePotential(unit, targetPotential); });
        }

        public void SetRewards(IList<Reward> rewards, IList<Cell> placesRaw)
        {
            // Cells flagged as random rewards are left for SetRandomItems; rewards pair with the
            // remaining cells by index.
            List<Cell> places =
                placesRaw.Where(e => !e.ShowAsRandomReward).ToList();

            // Returns before the count check and before creating any slots when there are no
            // regular cells.
            if (places.Count == 0)
            {
                return;
            }

            // A count mismatch only warns: surplus rewards are destroyed in the loop and surplus
            // cells stay empty. With 3 rewards and 2 cells, the third slot is discarded.
            if (places.Count != rewards.Count)
            {
                string warningMessage =
                    string.Format("[OfferWindow] Wrong settings! Rewards count {0}, but places count {1}!",
                        rewards.Count, places.Count);
                Logger.WarningFormat(warningMessage);
            }

            SlotVisualOptions visualOptions =
                SlotVisualOptions.Default.SetBackResource(SlotBackResource.Convex)
                    .SetFlag(SlotFlags.SHOW_EQUIPMENT_VIEW_DECORATOR, false);
            var rewardSlots = RewardSlotGenerator.CreateRewards(rewards, visualOptions);

            for (int index = 0; index < rewardSlots.Count; index++)
            {
                if (index >= places.Count)
                {
                    string warningMessage =
                        string.Format("Skip reward {0}, because no place!", rewardSlots[index].GetBuilder().GetRewardType());
                    Logger.WarningFormat(warningMessage);

                    Destroy(rewardSlots[index].gameObject);
                    continue;
                }

                BaseRewardSlot rewardSlot = rewardSlots[index];
                Cell place = places[index];
                rewardSlot.transform
                    .SetParent(_schemeGrid.GetCell(place.Size, place.Position), false);
                // Zeroing the anchored position puts the slot at its cell's anchor point, since
                // reparenting keeps the local position rather than the world one.
                rewardSlot.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                // Big cells scale the slot to 1.75 times; all other sizes keep scale 1.
                rewardSlot.transform.localScale =
                    place.Size == CellSize.CELL_SIZE_BIG ? Vector3.one * 1.75f : Vector3.one;

                if (place.Size != CellSize.CELL_SIZE_BIG)
                {
                    continue;
                }

                switch (rewardSlot.GetBuilder().GetRewardType())
                {
                    case Reward.Types.Type.EQUIPMENT_REWARD:
                        // Equipment in a big cell gets an active copy of the see-equipment label
                        // as a child of the slot.
                        Text seeEquipment = Instantiate(_seeEquipmentLabel, rewardSlot.transform, false);
                        seeEquipment.gameObject.SetActive(true);
                        break;

                    case Reward.Types.Type.RESOURCES_REWARD:
                        var resourceReward = (ResourceRewardSlot) rewardSlot;
                        // Only diamond resources get the alternate icon; other resource types keep
                        // the default.
                        if (resourceReward.GetResourceType() != ResourceType.DIAMOND)
                        {
                            break;
                        }

                        resourceReward.LoadCustomIcon("diamondGrade2");
                        break;
                }
            }
        }

        public void SetRandomItems(IList<int> rewardPackIdsList, IList<Cell> placesRaw)
        {
            // Only cells flagged as random rewards are used, paired with pack ids by index; ids
            // beyond the cell count are ignored.
            List<Cell> places =
                placesRaw.Where(e => e.ShowAsRandomReward).ToList();

            for (int index = 0; index < places.Count; index++)
            {
                Cell place = places[index];

                // A cell without a matching id, or whose pack id is unknown, is logged and left
                // empty while later cells are still filled.
                if (index >= rewardPackIdsList.Count)
                {
                    Logger.ErrorFormat(
                        "skip cell ({0}:{1}), because no suitable rewardPackIdGeneratedAfterPurchase (index {2})!",
                        place.Position.Row, place.Position.Column, index);
                    continue;
                }

                int rewardPackId = rewardPackIdsList[index];
                ReusableRewardPack rewardPack = DataHelper.RewardPacks.GetRewardPack(rewardPackId);
                if (rewardPack == null)
                {
                    Logger.ErrorFormat("OfferDescriptionPage.SetRandomItems: rewardPack {0} not found!", rewardPackId);
                    continue;
                }

                // Each pack gets a presenter and a view from the shared additional reward views
                // storage, placed and scaled like a regular reward slot.
                var presenter = new RandomEquipmentRewardPresenter(rewardPack);
                IRandomEquipmentRewardView rewardView = Main.Instance.SpriteStorages.AdditionalRewardViews
                    .CreateRandomRewardView(presenter);
                RectTransform rect = rewardView.GetRectTransform();
                rect.SetParent(_schemeGrid.GetCell(place.Size, place.Position), false);
                rect.anchoredPosition = Vector2.zero;
                rect.localScale = place.Size == CellSize.CELL_SIZE_BIG ? Vector3.one*1.75f : Vector3.one;
            }
        }

        public void SetBuyButton(string localizedDescription,
            string localizedPrice, Action buyAction)
        {
            _buyDescriptionLabel.text = localizedDescription;
            _buyPriceLabel.text = localizedPrice;
            // A null or empty price shows the throbber instead of a price.
            _priceThrobber.SetActive(string.IsNullOrEmpty(localizedPrice));

            // Listeners accumulate across calls; only Clear removes them.
            _buyButton.onClick.AddListener(() => { buyAction(); });
        }

        public void SetOldPrice(string localizedDescription, string oldPrice)
        {
            // Each old-price label is shown only when its own string is non-empty.
            _oldPriceDescriptionLabel.gameObject.SetActive(!string.IsNullOrEmpty(localizedDescription));
            _oldPriceLabel.gameObject.SetActive(!string.IsNullOrEmpty(oldPrice));

            _oldPriceDescriptionLabel.text = localizedDescription;

            if (!string.IsNullOrEmpty(oldPrice))
            {
                // The old price is padded with spaces and its rect rebuilt immediately so its size
                // matches the new text; with an empty old price the label keeps its previous text
                // but stays hidden.
                _oldPriceLabel.text = string.Format(" {0} ", oldPrice);
                _oldPriceLabel.rectTransform.ForceRebuild();
            }
        }

        public void ShowInfoButton(Action<RectTransform> createTooltipFunction)
        {
            _schemeGrid.ShowInfoButton(createTooltipFunction);
        }

        public void SetCustomDisplay(IOfferCustomDisplayData customDisplayData)
        {
            // The prefab path comes from the display data; the spawned instance is initialized
            // with that same data and tracked for teardown.
            AbstractOfferCustomDisplay customDisplayPrefab =
                Resources.Load<AbstractOfferCustomDisplay>(customDisplayData.GetPrefabPath());
            // A path that loads nothing logs an error and leaves the page without a custom
            // display.
            if (customDisplayPrefab == null)
            {
                Logger.Error("Offer custom display is null!");
                return;
            }
            var spawnedCustomDisplay = Instantiate(customDisplayPrefab, _customDisplayHolder, false);
            _currentCustomDisplay = spawnedCustomDisplay;
            spawnedCustomDisplay.Init(customDisplayData);
        }

        public void HideBuyButton()
        {
            _buyButton.gameObject.SetActive(false);
        }

        public void ShowBuyButton()
        {
            _buyButton.gameObject.SetActive(true);
        }
    }
}
