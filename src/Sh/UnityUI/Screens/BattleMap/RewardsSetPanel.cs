/*
 * Shows the rewards from a PvE activity progress manager in two groups, unique and common, each
 * instantiated from the same prefab into its own container. Init rebuilds both lists and then
 * collapses the panel so only the unique group shows. OnButtonClick switches between the collapsed
 * and expanded states, turning the arrow, the common part and the hint on or off together, and
 * _expanded tracks which state is current.
 */
using System.Collections.Generic;
using Sh.UI;
using Sh.UnityUI.Dialogs.PveActionProgress;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.BattleMap
{
    public class RewardsSetPanel : MonoBehaviour
    {
        [SerializeField]
        private Text _uniqueRewardsHint;

        [SerializeField]
        private RectTransform _uniqueRewardsContainer;

        [SerializeField]
        private RectTransform _expandButton;
        
        [SerializeField]
        private RectTransform _commonRewardsPart;

        [SerializeField]
        private RectTransform _commonRewardsContainer;

        [SerializeField]
        private VisualRewardView _rewardPrefab;
        
        private IList<VisualReward> _unqueRewards;
        private IList<VisualReward> _commonRewards;

        private bool _expanded;

        public void Init(IPveActivityProgressManager manager)
        {
            // The true argument fills the unique list and false fills the common list.
            _unqueRewards = manager.ExtractRewards(true);
            _commonRewards = manager.ExtractRewards(false);

            // Clearing first means a second Init replaces the old views instead of adding a
            // duplicate set.
            CleanContainers();

            foreach (var reward in _unqueRewards)
            {
                var visualReward = Instantiate(_rewardPrefab, _uniqueRewardsContainer, false);
                visualReward.Init(reward);
            }

            foreach (var reward in _commonRewards)
            {
                var visualReward = Instantiate(_rewardPrefab, _commonRewardsContainer, false);
                visualReward.Init(reward);
            }

            ShowOnlyUnique();
        }

        private void CleanContainers()
        {
            _uniqueRewardsContainer.DestroyChildren();
            _commonRewardsContainer.DestroyChildren();
        }

        private void ShowOnlyUnique()
        {
            _uniqueRewardsHint.gameObject.SetActive(false);
            // (0, 0, 0.7, 0.7) is roughly a 90 degree turn about Z, and the expanded state uses
            // the mirrored −90 degrees, so the arrow flips between the two.
            _expandButton.transform.rotation = new Quaternion(0, 0, 0.7f, 0.7f);
            _commonRewardsPart.gameObject.SetActive(false);
            _expanded = false;
        }

        private void ShowAllRewards()
        {
            _uniqueRewardsHint.gameObject.SetActive(true);
            _expandButton.transform.rotation = new Quaternion(0, 0, -0.7f, 0.7f);
            _commonRewardsPart.gameObject.SetActive(true);
            _expanded = true;
        }

        public void OnButtonClick()
        {
            // _expanded is set only by ShowOnlyUnique and ShowAllRewards, so it always matches
            // what is on screen and each click flips it.
            if (_expanded)
                ShowOnlyUnique();
            else
                ShowAllRewards();
        }
    }
}
