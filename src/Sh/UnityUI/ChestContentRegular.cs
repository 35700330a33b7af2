/*
 * Fills the regular chest layout. Guaranteed and possible rewards each get their own block, in
 * which the first rewards form a vertical list and the rest go into a resources grid. Counts from
 * the base class decide how many go into the list and whether each part is shown, and InitBlock
 * creates the views and hides the empty parts. The chances button appears only when settings
 * enable drop chances and reward info exists for the chest.
 */
using Sh.Rewards;
using Sh.Settings;
using Sh.UnityUI.Inventory;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    [System.Serializable]
    public class ChestContentRegular : ChestContentBase {
        [SerializeField] private GameObject _chains;
        
        [Header("Definitely")]
        [SerializeField] private VerticalLayoutGroup _definitelyLayout;
		[SerializeField] private GridLayoutGroup _definitelyResourcesGrid;
        [SerializeField] private GameObject _definitelySpacer;
        [SerializeField] private VerticalLayoutGroup _definitelyRewardsLayout;

        [Header("Probably")]
        [SerializeField] private VerticalLayoutGroup _probablyLayout;
        [SerializeField] private GridLayoutGroup _probablyResourcesGrid;
        [SerializeField] private GameObject _probablySpacer;
        [SerializeField] private VerticalLayoutGroup _probablyRewardsLayout;

        [Header("Buttons")]
        [SerializeField] private GameObject _bottomButtonsBlock;
        [SerializeField] private ChestContentButtonBlock _chestContentButtonBlockBottom;
        [SerializeField] private GameObject _chancesButton;

        [Header("Middle Content Block")]
        [SerializeField] private RectTransform _middleContentParent;

        public GameObject ButtonsBlock => _bottomButtonsBlock;

        public ChestContentButtonBlock GetButtonBlock() {
            return _chestContentButtonBlockBottom;
        }

        public void Init(List<BaseChestReward> definitelyRewards, List<BaseChestReward> probablyRewards, int chestId) {
            var counts = CalculateCounts(definitelyRewards, probablyRewards);

            // Guaranteed rewards use the non-optional block, and the optional flag is also passed
            // on to CreateRewardView.
            InitBlock(false, definitelyRewards, counts.DefinitelyElementsInRowsCount, counts.DefinitelyElementsInColumnsCount);
            InitBlock(true, probablyRewards, counts.ProbablyElementsInRowsCount, counts.ProbablyElementsInColumnsCount);


            _chancesButton.SetActive(GameSettings.ShowDropChances &&
                                     DataHelper.Chests.HasChestRewardInfo(chestId));
        }

        public void HideButtons() {
            for (var i = 0; i < ButtonsBlock.transform.childCount; i++) {
                ButtonsBlock.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        private void InitBlock(bool optional, List<BaseChestReward> rewards, int elementsInRowsCount, int elementsInColumnsCount) {
			// When both counts are zero, the whole block is hidden and none of its rewards get
			// views.
			if(elementsInRowsCount == 0 && elementsInColumnsCount == 0) {
				var layoutGroup = optional ? _probablyLayout : _definitelyLayout;
				if(layoutGroup != null) {
					layoutGroup.gameObject.SetActive(false);
				}
				return;
			}
            // The list is sorted ascending and then loaded into a stack, so pops yield the highest
            // weight first. The caller's list is reordered.
            rewards.Sort((rev1, rev2) => rev1.GetSortWeight().CompareTo(rev2.GetSortWeight()));

            var resourcesGrid = optional ? _probablyResourcesGrid : _definitelyResourcesGrid;
            var rewardsLayout = optional ? _probablyRewardsLayout : _definitelyRewardsLayout;
			var spacer = optional ? _probablySpacer : _definitelySpacer;

            var lstack = new Stack<BaseChestReward>(rewards);
            // The first elementsInRowsCount created views go to the vertical list and every later
            // one to the grid; rewards that yield no view take no slot. Example: a row count of 2
            // with five rewards puts the two heaviest in the list and three in the grid.
            int elementsInColumn = elementsInRowsCount;
            while (lstack.Count != 0) {
                var currentReward = lstack.Pop();
                var rewardView = CreateRewardView(currentReward, optional);
                if (rewardView == null) {
                    continue;
                }

                if (elementsInColumn == 0) {
                    rewardView.transform.SetParent(resourcesGrid.transform, false);
                } else {
                    rewardView.transform.SetParent(rewardsLayout.transform, false);
                    elementsInColumn--;
                }
            }

			// Unused parts are hidden after filling, and the spacer is hidden together with the
			// list.
			if(elementsInRowsCount == 0) {
				spacer.SetActive(false);
                rewardsLayout.gameObject.SetActive(false);
			}

			if(elementsInColumnsCount == 0) {
				resourcesGrid.gameObject.SetActive(false);
			}
        }

        public void ShowChains() {
            if (_chains != null) {
                _chains.SetActive(true);
            }
        }

        public void SetMiddleContent(Transform content) {
            if (_middleContentParent == null) {
                Sh.Utils.Log.Logger.Error("ChestContentRegular.SetMiddleContent no content parent");
                return;
            }
            // Showing middle content also resets ScrollViewport.offsetMin to zero.
            content.SetParent(_middleContentParent, false);
            _middleContentParent.gameObject.SetActive(true);
            ScrollViewport.offsetMin = Vector2.zero;
        }
    }
}
