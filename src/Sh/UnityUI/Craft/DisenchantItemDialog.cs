/*
 * Shows a dialog for disenchanting one item or a chosen number of copies, with the rewards, a
 * question text and a price in diamonds. Init stores and checks the item, sets the starting count
 * and fills the view. ChangeItemsCount is the path every count change takes, and it rebuilds the
 * reward slots, the question and the price. Confirming passes the disenchant of the current count
 * to the player's resources as a diamond-priced action, and that action then closes the dialog.
 * Clicking a reward slot opens a tooltip whose title and text depend on the reward type.
 */
using Sh.Data;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    public class DisenchantItemDialog : BaseDialog
    {
        [SerializeField]
        private Text _descriptionLabel;
        [SerializeField]
        private RectTransform _rewardsParent;

        [Header("Amount selector")]
        [SerializeField]
        private GameObject _amountSelector;
        [SerializeField]
        private Text _counter;

        [Header("Bottom Text")]
        [SerializeField]
        private Text _bottomText;
        [SerializeField]
        private GameObject _bottomTextHolder;

        [Header("Button OK")]
        [SerializeField]
        private GameObject _freeOkButtonBlock;
        [SerializeField]
        private GameObject _forDiamondsOkButtonBlock;
        [SerializeField]
        private Text _forDiamondsOkButtonCountText;

        [SerializeField]
        private int _maxSlotsCountToCenter;

        [SerializeField]
        private ScrollRect _scroller;

        /// <summary>
        /// Starts at -1 so the first ChangeItemsCount call never equals it and always refreshes the
        /// view; after that it stays within 1 and the item's maximum count.
        /// </summary>
        private int _count = -1;

        private IDisenchantableItem _item;

        protected void Awake()
        {
            // Hides any DisenchantItemDialog that is already active, so opening a new one does not
            // leave an older one on screen.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<DisenchantItemDialog>(dialog =>
            {
                dialog.Hide(false);
            });
        }

        /// <summary>
        /// Must run before any button handler, because they all read _item and _count; an invalid
        /// or null item is logged and the view is left unfilled.
        /// </summary>
        public void Init(IDisenchantableItem storedItem, bool isOnlyOneItem = false)
        {
            _item = storedItem;

            if (_item == null || storedItem.ValidateCanDisenchant() == false)
            {
                Logger.Warning("DisenchantItemDialog.Init wrong item: " + (_item != null ? _item.GetDebugDescription() : "null"));
                Logger.Error("DisenchantItemDialog.Init wrong item");
                return;
            }

            // The amount selector appears only when choosing a count makes sense: more than one
            // copy is available and the caller did not restrict it to one.
            _amountSelector.gameObject.SetActive(isOnlyOneItem == false && _item.GetMaxCount() > 1);

            _descriptionLabel.supportRichText = true;

            // Starts at one copy when restricted, otherwise at the maximum count.
            ChangeItemsCount(isOnlyOneItem ? 1 : _item.GetMaxCount());
            UpdateBottomText();
            RefreshSlots();
        }

        private void RefreshSlots()
        {
            // Read before the children are destroyed, so the old slot count can be compared with
            // the new one to detect a layout change.
            var oldRewardButtonsCount = _rewardsParent.childCount;

            _rewardsParent.DestroyChildren();

            // The reward set for one copy is repeated _count times and flattened, e.g. a set of 2
            // rewards with a count of 3 gives 6 entries.
            var rewards =
                Enumerable.Repeat(_item.GetDisenchantRewardsForRender(), _count)
                    .SelectMany(rewardSet => rewardSet)
                    .ToList();

            var slotVisualOptions = SlotVisualOptions.Default.OverrideCounterType(SlotCounterType.TopLeftWhite)
                .SetBackResource(SlotBackResource.Convex);

            var rewardSlots = RewardSlotGenerator.CreateRewards(rewards, slotVisualOptions);

            var wasManyItems = oldRewardButtonsCount > _maxSlotsCountToCenter;
            var willBeManyItems = rewardSlots.Count > _maxSlotsCountToCenter;

            // Above the threshold the content is pinned to the left edge so it can scroll; at or
            // below it the content is centered.
            _rewardsParent.pivot = new Vector2(willBeManyItems ? 0 : 0.5f, 0.5f);

            foreach (var rewardSlot in rewardSlots)
            {
                rewardSlot.transform.SetParent(_rewardsParent, false);
                rewardSlot.SetUniqueClickHandler(OnSlotClicked);
            }

            // The scroll position is reset only when the slot count crosses
            // _maxSlotsCountToCenter, e.g. with a threshold of 5 going from 4 to 6 slots jumps to
            // the left start, while going from 6 to 7 keeps the current scroll.
            if (wasManyItems != willBeManyItems)
            {
                _scroller.horizontalNormalizedPosition = willBeManyItems ? 0 : 0.5f;
            }
        }

        public void OnDisenchantClicked()
        {
            // The price depends on the current count, so it is read at click time.
            var diamondsPrice = _item.GetDisenchantPriceInDiamonds(_count);

            Game.Instance.Location.OurResources.TryDoActionForDiamonds(diamondsPrice, () =>
            {
                DisenchantItemOperator.Perform(_item, _count);

                Hide(true);
            });
        }

        private void ShowTooltip(Transform slotRect, string title, string description)
        {
            var position = slotRect.position;
            // The tooltip sits 80 units left of the slot, multiplied by the slot's world scale so
            // the gap looks the same on scaled canvases.
            var toolTilPosition = new Vector3(position.x - 80 * slotRect.lossyScale.x, position.y, 0);
            var tooltip = Main.Instance.GuiManager.ShowTooltip<DisenchantResultResourcesTooltip>(this, toolTilPosition);
            tooltip.Init(title, description);
        }

        private void OnSlotClicked(BaseRewardSlot rewardSlot)
        {
            // Only the first reward in the slot is described.
            var reward = rewardSlot.GetAllRewards().FirstOrDefault();
            if (reward == null)
            {
                Logger.Error("DisenchantItemDialog.OnSlotClicked reward is null");
                return;
            }

            // Both stay null for an unknown type or a reward with no resource, and in that case no
            // tooltip is shown.
            string title = null;
            string description = null;
            switch (reward.Type)
            {
                case Reward.Types.Type.CRAFT_PIECE_REWARD:
                    var part = reward.GetExtension<CraftPieceReward>(CraftPieceReward.Ext);
                    var cpDescr = DataHelper.Craft.GetCraftPiece(part.CraftPieceId);
                    // The rarity color is turned into an RGBA hex string inside a rich-text color
                    // tag around the localized name.
                    title = string.Format("<color=#{0}>{1}</color>", ColorUtility.ToHtmlStringRGBA(RarityColors.TextOnWhiteBg[cpDescr.Rarity]),
                        Localization.Get(cpDescr.Name));
                    description = Localization.Get(cpDescr.ShortDescription);
                    break;
                case Reward.Types.Type.RESOURCES_REWARD:
                    var resource = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
                    // Only the first resource value is described, even if the reward holds
                    // several.
                    ResourceValue value = resource.Resources.ValuesNullOrEmpty
                        ? null
                        : resource.Resources.ValuesList.FirstOrDefault();

                    var resDescription = value != null? DataHelper.GetResourceDescription(value.Type) : null;
                    if (resDescription != null)
                    {
                        var rarity = DataHelper.GetResourceRarity(value.Type);
                        // The name is colored only when the resource has a rarity; otherwise it is
                        // plain text.
                        title = rarity.HasValue
                            ? $"<color=#{ColorUtility.ToHtmlStringRGBA(RarityColors.TextOnWhiteBg[rarity.Value])}>{Localization.Get(resDescription.Name)}</color>"
                            : Localization.Get(resDescription.Name);

                        description = Localization.Get(resDescription.Description);
                    }
                    else
                    {
                        Logger.Error("DisenchantItemDialog.OnSlotClicked no resources in reward");
                    }
                    break;
                case Reward.Types.Type.GEMSTONE_REWARD:
                    var gemstoneReward = reward.GetExtension<GemstoneReward>(GemstoneReward.Ext);
                    var gemstone = DataHelper.Gemstones.GetGemstone(gemstoneReward.Gemstone.GemstoneId);
                    title = Localization.Get(gemstone.Name);
                    description = Localization.Get(gemstone.ShortDescription);
                    break;
                case Reward.Types.Type.EQUIPMENT_VIEW_REWARD:
                    var equipmentViewReward = reward.GetExtension<EquipmentViewReward>(EquipmentViewReward.Ext);
                    var equipmentView = DataHelper.EquipmentData.GetEquipmentView(equipmentViewReward.ViewId);
                    // Equipment views are titled by their tier's name, with one shared description
                    // for all.
                    var equipmentTier = DataHelper.EquipmentData.GetEquipmentTier(equipmentView.TierId);

                    title = Localization.Get(equipmentTier.Name);
                    description = Localization.Get("LID.EquipmentView.Disenchant.Description");
                    break;
                case Reward.Types.Type.RUNE_REWARD:
                    var runeReward = reward.GetExtension<RuneReward>(RuneReward.Ext);
                    var runeId = runeReward.RuneId;
                    var rune = DataHelper.Runes.GetRune(runeId);

                    // Runes are titled by their group's name rather than by the rune itself.
                    title = Localization.Get(rune.GetGroup().Name);
                    description = Localization.Get("LID.Runes.Disenchant.Description");
                    break;
                default:
                    Logger.Error("DisenchantItemDialog.OnSlotClicked unknown reward type");
                    break;
            }

            if (title != null && description != null)
            {
                ShowTooltip(rewardSlot.transform, title, description);
            }
        }

        public void OnLessItemsClicked()
        {
            ChangeItemsCount(_count - 1);
        }

        public void OnMoreItemsClicked()
        {
            ChangeItemsCount(_count + 1);
        }

        private void ChangeItemsCount(int count)
        {
            // Out-of-range requests are clamped and then dropped if nothing changes, e.g. with a
            // maximum of 3 pressing More at 3 gives 4, clamps to 3 and does nothing; pressing Less
            // at 1 stays at 1.
            var newCount = Mathf.Clamp(count, 1, _item.GetMaxCount());

            if(newCount == _count)
                return;

            _count = newCount;

            _counter.text = _count.ToString();

            RefreshSlots();
            UpdateDescriptionAndPrice();
        }

        private void UpdateDescriptionAndPrice()
        {
            _descriptionLabel.text = _item.GetDisenchantLocalizedQuestion(_count);

            var diamondPrice = _item.GetDisenchantPriceInDiamonds(_count);
            // Exactly one confirm block is visible: the free one when the price is zero or less,
            // the diamond one otherwise.
            _freeOkButtonBlock.SetActive(diamondPrice <= 0);
            _forDiamondsOkButtonBlock.SetActive(diamondPrice > 0);
            _forDiamondsOkButtonCountText.text = StringUtils.FormatInt(diamondPrice);
        }

        private void UpdateBottomText()
        {
            // A null text hides the whole holder; any other string, including an empty one, is
            // shown.
            var bottomText = _item.GetDisenchantBottomText();
            if (bottomText != null)
            {
                _bottomTextHolder.SetActive(true);
                _bottomText.text = bottomText;
            }
            else
            {
                _bottomTextHolder.SetActive(false);
            }
        }

        public static string GetColoredItemName(string itemName, int count, Rarity rarity)
        {
            var htmlRarityColor = ColorUtility.ToHtmlStringRGBA(RarityColors.TextOnWhiteBg[rarity]);

            // The multiplier is added after the closing color tag, so it is uncolored, e.g. count
            // 3 gives the colored name followed by "(x3)"; a count of 1 or less shows the name
            // alone.
            return count > 1
                ? $"<color=#{htmlRarityColor}>{itemName}</color>{$"(x{count})"}"
                : $"<color=#{htmlRarityColor}>{itemName}</color>";
        }

        public static string GetDefaultDisenchantDescription(string itemName, int count, Rarity rarity)
        {
            // The colored name, with its count, is passed as the argument of the localized
            // question string.
            var text = Localization.Get("LID.Craft.Disenchant.Item.Question", GetColoredItemName(itemName, count, rarity));

            return text;
        }
    }
}
