/*
 * Shows a premium chest by wrapping a regular content view. The regular view renders the
 * guaranteed and possible rewards, and the premium-only extras are added as views in a separate
 * premium scroll. Init picks the layout and the active button block based on whether the player's
 * premium is active, so GetButtonBlock returns null until Init has run.
 */
using Sh.Rewards;
using Sh.Settings;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    [System.Serializable]
    public class ChestContentPremium {
        [SerializeField] private ChestContentRegular _chestContentRegular;
        [SerializeField] private GameObject _hasPremiumBlock;
        [SerializeField] private GameObject _hasNoPremiumBlock;

        [Header("Regular scroll")]
        [SerializeField] private RectTransform _regularScrollRectTransform;

        [Header("Premium scroll")]
        [SerializeField] private GameObject _premiumScrollContent;
        [SerializeField] private ScrollRect _premiumScroll;
        [SerializeField] private RectTransform _premiumScrollRectTransform;

        [Header("Buttons")]
        [SerializeField] private GameObject _middleButtonsBlock;
        [SerializeField] private ChestContentButtonBlock _chestContentButtonBlockMiddle;
        [SerializeField] private GameObject _bottomButtonsBlock;
        [SerializeField] private ChestContentButtonBlock _chestContentButtonBlockBottom;

        private ChestContentButtonBlock _buttonBlock;

        public ChestContentButtonBlock GetButtonBlock() {
            return _buttonBlock;
        }

        public void SetChestNameAndIcon(Chest chest) {
            _chestContentRegular.SetChestNameAndIcon(chest.GetIcon(), Localization.Get(chest.Name));
        }

        public void Init(List<BaseChestReward> definitelyRewards, List<BaseChestReward> probablyRewards, List<BaseChestReward> premiumRewards, int chestId) {
            _chestContentRegular.Init(definitelyRewards, probablyRewards, chestId);
            // With premium active, the buttons sit at the bottom and the premium scroll is shorter
            // and higher up. Without it, the middle buttons and a taller, lower premium scroll are
            // used.
            var hasPremium = Main.Instance.Session.PremiumState.IsPremiumActive();
            _hasPremiumBlock.SetActive(hasPremium);
            _hasNoPremiumBlock.SetActive(!hasPremium);
            _middleButtonsBlock.SetActive(!hasPremium);
            _bottomButtonsBlock.SetActive(hasPremium);
            _buttonBlock = hasPremium ? _chestContentButtonBlockBottom : _chestContentButtonBlockMiddle;
            // Sorting by descending weight adds the heaviest reward first, the same order the
            // regular blocks get by popping an ascending list from a stack. The caller's list is
            // reordered.
            premiumRewards.Sort((rev1, rev2) => -rev1.GetSortWeight().CompareTo(rev2.GetSortWeight()));
            foreach (var reward in premiumRewards) {
                var rewardObj = _chestContentRegular.CreateRewardView(reward, true);
                // Rewards for which the regular view returns no view are skipped.
                if (rewardObj == null) continue;

                rewardObj.transform.SetParent(_premiumScrollContent.transform, false);
            }

            _premiumScrollRectTransform.sizeDelta = hasPremium ? new Vector2(1286, 230) : new Vector2(1286, 276);
            _premiumScrollRectTransform.anchoredPosition = hasPremium ? new Vector2(0, -48) : new Vector2(0, -211);
            
            _regularScrollRectTransform.sizeDelta = hasPremium ? new Vector2(727, 400) : new Vector2(727, 380);

            _premiumScroll.verticalNormalizedPosition = 1f;
        }

        public void HideButtons() {
            _chestContentButtonBlockBottom.HideButtons();
            _chestContentButtonBlockMiddle.HideButtons();
        }

        /// <summary>
        /// HideBottom measures and hides the regular view's bottom block, even for the premium
        /// layout.
        /// </summary>
        public GameObject ButtonsBlock => _chestContentRegular.ButtonsBlock;

        public void ShowChains() {
            _chestContentRegular.ShowChains();
        }
    }
}
