/*
 * Shows what a chest can contain and the actions for it. Each public Init records its source: shop
 * good, periodic shop good, stored inventory chest, clan resource chest, or info only. All of them
 * except the clan variant go through InitChest, which resolves the reward pack and calls
 * InnerInit. InnerInit splits rewards into guaranteed and possible lists, derives premium-only
 * extras when the pack has premium content, fills either the premium or the regular block and
 * sizes the dialog. The button block chosen there is then used for cooldowns, purchase, clan info
 * and custom content, so an Init must run before those calls.
 */
using Sh.Checkers;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Chests;
using Sh.Clans.ClanResource;
using Sh.Rewards;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Inventory;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    public class ChestContentInfoDialog : BaseDialog, IPurchaseInfoDialog, IDialogWithBottomContent {
        [SerializeField] private ScrollRect _scroll;
        [SerializeField] private GameObject _scrollLineHolder;
        [SerializeField] private GameObject _chestContentRegularBlock;
        [SerializeField] private GameObject _chestContentPremiumBlock;
        [SerializeField] private ChestContentRegular _chestContentRegular;
        [SerializeField] private ChestContentPremium _chestContentPremium;

        /// <summary>
        /// _shopGood, _periodicShopGood and _chest record which Init was used, and
        /// UpdateButtonState, OnOpenChest and OpenChest branch on whichever one is non-null.
        /// </summary>
        private ChestGoodEntity _shopGood;
        private PeriodicChestGoodEntity _periodicShopGood;
        private StoredChest _chest;
        private int _chestId;
        /// <summary>
        /// Set by InnerInit to the premium or regular block's button block; it is null until an
        /// Init has run.
        /// </summary>
        private ChestContentButtonBlock _currentButtonsBlock;

        /// <summary>
        /// Only InitStoredChest sets this, and only OpenChest reads it.
        /// </summary>
        private InventoryItemIndex _inventoryIndex;
        
        private void InitChest(Chest chest, ResourcesCollection price) {
            _chestId = chest.Id;
            // The reward pack is looked up by the chest's pack id; price is null for stored chests
            // and for info-only views.
            var rewardPackSettings = DataHelper.RewardPacks.GetRewardPack(chest.RewardPackId).RewardPack;
            var hasPremiumContent = rewardPackSettings.HasPremiumContent();

            // InnerInit must run before UpdateButtonState because it assigns _currentButtonsBlock.
            InnerInit(rewardPackSettings, hasPremiumContent);

            if (hasPremiumContent) {
                _chestContentPremium.SetChestNameAndIcon(chest);
            } else {
                _chestContentRegular.SetChestNameAndIcon(chest.GetIcon(), Localization.Get(chest.Name));
            }

            UpdateButtonState(price);
        }

        private void UpdateButtonState(ResourcesCollection price) {
            // Cooldown is in seconds. A plain shop good asks its shop's periodic chest tracker, a
            // periodic good reports its own cooldown, and every other source stays at zero.
            var cooldown = 0;
            if (_shopGood != null) {
                cooldown = _shopGood.GetShop().PeriodicChests.GetCooldown(_shopGood);
            } else if (_periodicShopGood != null) {
                cooldown = _periodicShopGood.GetCooldown();
            }
            _currentButtonsBlock.UpdateButtonState(price, cooldown);
            // While a cooldown is running, a coroutine re-runs this method one second after it
            // should end, so the buttons refresh themselves. It repeats if the cooldown is still
            // positive then; for example, a cooldown of 30 waits 31 seconds.
            if (cooldown > 0) {
                StartCoroutine(WaitForCooldown(cooldown + 1, price));
            }
        }

        /// <summary>
        /// Started on this component, so Unity stops it if the dialog's object is destroyed or
        /// deactivated.
        /// </summary>
        public IEnumerator WaitForCooldown(int delaySeconds, ResourcesCollection price) {
            yield return new WaitForSeconds(delaySeconds);
            UpdateButtonState(price);
        }
        
        #region Init
        public void Init(PeriodicChestGoodEntity shopGood) {
            _periodicShopGood = shopGood;
            InitChest(_periodicShopGood.GetChest(), shopGood.GetPrice());
        }

        public void Init(ChestGoodEntity shopGood) {
            _shopGood = shopGood;
            InitChest(_shopGood.GetChest(), shopGood.GetPrice());
        }

        public void InitStoredChest(StoredChest storedChest, InventoryItemIndex inventoryIndex) {
            _chest = storedChest;
            // The chest definition is fetched by id from settings, and no price is passed.
            InitChest(DataHelper.Chests.GetChest(storedChest.Chest.Id), null);
            _inventoryIndex = inventoryIndex;
        }

        public void InitClanResourceChest(ClanResourceRewardChest resourceRewardChest, ClanResourceRewardChestState chestState, int insufficientResources) {
            // Clan chests never use the premium layout and get a minimum height of 720 instead of
            // 690. InitChest is skipped, so _chestId is not updated here.
            InnerInit(resourceRewardChest.GetRewardPack(), false, 720);
            _chestContentRegular.SetChestNameAndIcon(resourceRewardChest.GetSprite(), Localization.Get(resourceRewardChest.GetNameLid()));
            // The buttons are replaced by clan info built from the chest state and the missing
            // resource amount.
            _currentButtonsBlock.HideButtons();
            _currentButtonsBlock.ShowClanRewardsInfo(chestState, insufficientResources);
        }
        
        public void InitChestInfo(Chest chest) {
            InitChest(chest, null);
            // Buttons are hidden in both blocks, whichever one InnerInit activated.
            _chestContentRegular.HideButtons();
            _chestContentPremium.HideButtons();
        }

        #endregion

        #region Purchase

        /// <summary>
        /// Valid only after an Init, since it reads the block chosen in InnerInit.
        /// </summary>
        public BuyShopGoodEntityButton GetPurchaseButton() {
            return _currentButtonsBlock.GetBuyButton();
        }

        public void HideOnPurchase() {
            Hide(true);
        }

        #endregion

        #region Init impl

        /// <summary>
        /// minHeight is the lower bound in pixels for the regular layout's computed height; the
        /// premium layout does not use it.
        /// </summary>
        private void InnerInit(RewardPack rewardPack, bool hasPremiumContent, int minHeight = 690) {
            var logicContext = ChestContentLogicContext.Default;
            
            List<BaseChestReward> definitelyRewards;
            List<BaseChestReward> probablyRewards;
            var chest = new List<BaseChestReward>();

            if (hasPremiumContent) {
                // calculations
                var premiumPack = ChestContentInfoDialogLogic.ProcessPack(rewardPack, true, logicContext);
                // The pack is processed twice, with and without premium. The regular result feeds
                // the main lists, and the premium result, minus what the regular result already
                // gives, becomes the extra list in chest.
                var regularPack = ChestContentInfoDialogLogic.ProcessPack(rewardPack, false, logicContext);
                
                definitelyRewards = regularPack.definitelyRewards;
                probablyRewards = regularPack.probablyRewards;
                
                // пересчитать правильные шансы/диапазоны за премиум предмет с учётом вероятности выпадения обычного предмета
                foreach (var premiumReward in premiumPack.definitelyRewards) {
                    var regularRange = regularPack.GetRange(true, premiumReward);
                    // Range subtraction leaves only the part that premium adds on top of the
                    // regular result for the same reward.
                    premiumReward.range = premiumReward.range - regularRange;
                    chest.Add(premiumReward);
                }

                var fixedProbablyRewards = new List<BaseChestReward>();
                foreach (var premiumReward in premiumPack.probablyRewards) {
                    var regularRange = regularPack.GetRange(false, premiumReward);
                    premiumReward.range = premiumReward.range - regularRange;
                    fixedProbablyRewards.Add(premiumReward);
                }

                // A possible premium extra merges into a matching guaranteed extra by adding its
                // range; otherwise it is appended.
                foreach (var reward in fixedProbablyRewards) {
                    var presentReward =
                        chest.FirstOrDefault(item => item.CanMerge(reward));
                    if (presentReward == null) {
                        chest.Add(reward);
                        continue;
                    }

                    presentReward.range += reward.range;
                }
                
                // Extras whose range became empty add nothing over the regular chest and are
                // dropped.
                chest.RemoveAll(item => item.range.Empty());
            } else {
                var regularPack = ChestContentInfoDialogLogic.ProcessPack(rewardPack, false, logicContext);
                
                definitelyRewards = regularPack.definitelyRewards;
                probablyRewards = regularPack.probablyRewards;
            }

            // Equip rewards untill they are 100%
            if (definitelyRewards.Any(item => item.GetRewardType() == Settings.Reward.Types.Type.EQUIPMENT_REWARD) &&
                probablyRewards.Any(item => item.GetRewardType() == Settings.Reward.Types.Type.EQUIPMENT_REWARD)) {
                foreach (var definiteReward in definitelyRewards) {
                    if (definiteReward.GetRewardType() != Settings.Reward.Types.Type.EQUIPMENT_REWARD) continue;
                    foreach (var probableReward in probablyRewards) {
                        if (probableReward.GetRewardType() != Settings.Reward.Types.Type.EQUIPMENT_REWARD) continue;
                        // Each guaranteed equipment reward absorbs at most one mergeable possible
                        // reward: its range grows by 0..To of that reward's range, and the
                        // possible entry is removed. The break right after Remove stops
                        // enumeration of the list that was just changed.
                        if (definiteReward.CanMerge(probableReward)) {
                            definiteReward.range += new Range(0, probableReward.range.To);
                            probablyRewards.Remove(probableReward);
                            break;
                        }
                    }
                }
            }


            // NO_REWARD entries are skipped. Guaranteed craft pieces count as resources, and every
            // other type counts as other.
            int definitelyResourcesCount = 0,
                definitelyOtherCount = 0;
            foreach (var reward in definitelyRewards) {
                if (reward.GetRewardType() == Settings.Reward.Types.Type.NO_REWARD) continue;
                if (reward.GetRewardType() == Settings.Reward.Types.Type.CRAFT_PIECE_REWARD) {
                    definitelyResourcesCount++;
                } else {
                    definitelyOtherCount++;
                }
            }
            
            int probablyResourcesCount = 0,
                probablyOtherCount = 0;
            // For possible rewards, only resources and craft-piece rewards are counted; other
            // types add to neither count.
            foreach (var reward in probablyRewards) {
                if (reward.GetRewardType() == Settings.Reward.Types.Type.NO_REWARD) continue;
                if (reward.GetRewardType() == Settings.Reward.Types.Type.RESOURCES_REWARD) {
                    probablyResourcesCount++;
                } else if (reward.GetRewardType() == Settings.Reward.Types.Type.CRAFT_PIECE_REWARD) {
                    probablyOtherCount++;
                }
            }

            // Exactly one content block is active, and SetMiddleContent and HideBottom test which
            // one it is.
            _chestContentPremiumBlock.SetActive(hasPremiumContent);
            _chestContentRegularBlock.SetActive(!hasPremiumContent);
            if (hasPremiumContent) {
                _chestContentPremium.Init(definitelyRewards, probablyRewards, chest, _chestId);
                _currentButtonsBlock = _chestContentPremium.GetButtonBlock();
                _currentButtonsBlock.HideClanRewardsInfo();
            } else {
                _chestContentRegular.Init(definitelyRewards, probablyRewards, _chestId);
                _currentButtonsBlock = _chestContentRegular.GetButtonBlock();
                _currentButtonsBlock.HideClanRewardsInfo();

                // Height in rows. Below 8 rewards it is the reward count. At 8 or more it adds
                // grid rows for each list (at least 4 for guaranteed, at least 2 for possible,
                // otherwise half rounded up) plus the reward count.
                var count = definitelyRewards.Count + probablyRewards.Count;
                var newHeight = count;
                if (count >= 8) {
                    newHeight = 0;
                    newHeight += (definitelyOtherCount + definitelyResourcesCount <= 4 ? 
                         4 : 
                         (definitelyOtherCount + definitelyResourcesCount + 1) / 2);
                    newHeight += (probablyResourcesCount + probablyOtherCount <= 2 ? 
                         2 : 
                         (probablyResourcesCount + probablyOtherCount + 1) / 2);
                    newHeight += definitelyRewards.Count + probablyRewards.Count;

                }
                var rt = GetComponent<RectTransform>();
                // Pixel height is rows*70 + 490, clamped to [minHeight, 970], and width is 1280 up
                // to 8 rewards and 1429 above that. Example: 3 rewards give 700 and 5 give 840.
                // With 6 guaranteed and 4 possible rewards, rows = 3 + 2 + 10 = 15, so 1540 clamps
                // to 970.
                rt.sizeDelta = new Vector2(count <= 8 ? 1280 : 1429, Mathf.Min(970, Mathf.Max(minHeight, newHeight * 70 + 400 + 90)));

                // The scroll resets to the top so new content starts at its first row.
                _scroll.verticalNormalizedPosition = 1f;
                _scrollLineHolder.SetActive(_chestContentRegular.HasScroll());
            }
        }
        #endregion

        public void SetCustomContent(Transform content) {
            // Custom content goes into the active button block, and ForceScrollUp then relayouts
            // so the scroll state reflects the new size.
            _currentButtonsBlock.SetCustomContent(content);
            ForceScrollUp();
        }

        public void SetMiddleContent(Transform content) {
            // With the premium block active, an error is logged and the content is still placed in
            // the regular block.
            if(_chestContentPremiumBlock.activeSelf)
                Sh.Utils.Log.Logger.Error("ChestContentInfoDialog.SetMiddleContent not implemented for premium");
            _chestContentRegular.SetMiddleContent(content);
            ForceScrollUp();
        }

        private void ForceScrollUp() {
            // Canvases are rebuilt first so layout sizes are current before HasScroll is checked.
            Canvas.ForceUpdateCanvases();
            _scroll.verticalNormalizedPosition = 1f;
            _scrollLineHolder.SetActive(_chestContentRegular.HasScroll());
        }

        #region Actions

        public void OnOpenChest() {
            // Stored and periodic chests pass through ComplexChecker first, with OpenChest given
            // as its callback. When the check returns false, this method returns without opening
            // the chest. Shop-good chests skip the check.
            if (_chest != null) {
                var openChestCase = CheckerCaseFactory.CreateForOpenChest(_chest.Chest);
                if (!ComplexChecker.CheckAndShowDialog(openChestCase, OpenChest)) {
                    return;
                }
            } else if (_periodicShopGood != null) {
                var openPeriodicChestCase = CheckerCaseFactory.CreateForOpenChest(_periodicShopGood.GetChest());
                if (!ComplexChecker.CheckAndShowDialog(openPeriodicChestCase, OpenChest)) {
                    return;
                }
            }

            // Reached when the checks pass, or when neither a stored nor a periodic chest is set.
            OpenChest();
        }

        private void OpenChest() {
            if (_periodicShopGood != null) {
                // Periodic chests are opened by good id, and the local cooldown tracker is updated
                // right after sending. Every other source sends _chest with its inventory index.
                ServerInteraction.OpenChestCommand.SendPeriodic(_periodicShopGood.GetId().AsInt());
                _periodicShopGood.GetShop().PeriodicChests.UpdateCooldown(_periodicShopGood);
            } else {
                ServerInteraction.OpenChestCommand.Send(_chest, _inventoryIndex);
            }

            // OpenChest can run later as a checker callback. Unity's overloaded null test skips
            // Hide when the dialog has already been destroyed.
            if (this != null) {
                Hide(true);
            }
        }

        public void OnTimerButtonClick() {
            // Only periodic chests have a timer, and the message shows the remaining cooldown
            // formatted with DateUtils.
            if (_periodicShopGood == null) {
                return;
            }
            int cooldown = _periodicShopGood.GetCooldown();
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ChestShopInfo.CanBeOpenedLater", DateUtils.FormatSeconds(cooldown, 2)));
        }

        public void OnPremiumOfferClick() {
            var shopPremium = DataHelper.Shop.GetPremiumShopGoodEntity();
            if (shopPremium != null) {
                shopPremium.TryPurchase();
            } else {
                Sh.Utils.Log.Logger.Error("Premium good are not found!");
            }
            // The dialog closes whether or not the premium good was found.
            OnClose();
        }

        public void OnClose() {
            Hide(false);
        }

        public void OnChancesClick() {
            // The chances dialog stays empty when the chest has no reward info.
            var dialog = Main.Instance.GuiManager.ShowDialog<ChestRewardChancesDialog>();
            dialog.Init(_chestId);
        }

        #endregion
        
        
        public void ShowChains() {
            // Both blocks are told to show chains, whichever one is active.
            _chestContentRegular.ShowChains();
            _chestContentPremium.ShowChains();
        }

        public void HideBottom() {
            float delta;
            // The height of the active block's buttons is read before they are hidden, and then
            // removed from the dialog's height.
            if (_chestContentRegularBlock.activeSelf) {
                delta = _chestContentRegular.ButtonsBlock.GetComponent<RectTransform>().sizeDelta.y;
                _chestContentRegular.ButtonsBlock.SetActive(false);
            } else {
                delta = _chestContentPremium.ButtonsBlock.GetComponent<RectTransform>().sizeDelta.y;
                _chestContentPremium.ButtonsBlock.SetActive(false);
            }
            var dialogRect = GetComponent<RectTransform>();
            dialogRect.sizeDelta = new Vector2(dialogRect.sizeDelta.x, dialogRect.sizeDelta.y - delta);
        }
    }
}
