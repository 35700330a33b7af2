/*
 * Shows the reward chance list for one chest. Init looks up the chest's reward info and keeps only
 * the visual rewards whose visibility restrictions pass in a simple context. It resizes the window
 * to the large size when more than three rewards remain, then creates one enlarged reward view per
 * kept entry.
 */
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Screens.BattleMap;
using System.Collections.Generic;
using UnityEngine;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Chests {
    public class ChestRewardChancesDialog : BaseDialog {
        [SerializeField] private RectTransform _windowRectTransform;
        
        [SerializeField] private RectTransform _rewardsContainer;
        [SerializeField] private VisualRewardView _rewardPrefab;

        [SerializeField] private float _minWidth;
        [SerializeField] private float _minHeight;

        [SerializeField] private float _maxWidth;
        [SerializeField] private float _maxHeight;

        public void Init(int chestId) {
            var chestRewardInfo = DataHelper.Chests.GetChestRewardInfo(chestId);
            // An unknown chest id leaves the dialog empty at its prefab size.
            if (chestRewardInfo == null) {
                return;
            }
            
            var rewardsList = new List<VisualReward>();
            
            foreach (var rewardPack in chestRewardInfo.VisualRewardsList) {
                // Entries without restrictions are always kept.
                if (!rewardPack.VisibilityRestrictionsNullOrEmpty) {
                    var visibilityRestrictions = new RestrictionsCollection(rewardPack.VisibilityRestrictionsList);
                    if (!visibilityRestrictions.Check(RestrictionContext.Simple)) {
                        continue;
                    }
                }

                rewardsList.Add(rewardPack);
            }
            // Example: four visible rewards select the max width and height, while three or fewer
            // select the min pair.
            _windowRectTransform.sizeDelta = rewardsList.Count > 3 ? 
                new Vector2(_maxWidth, _maxHeight) : 
                new Vector2(_minWidth, _minHeight);
            
            foreach (var reward in rewardsList) {
                // Views are created in list order, and the container's layout decides where they
                // go.
                var rewardView = Instantiate(_rewardPrefab, _rewardsContainer, false);
                rewardView.Init(reward);
                rewardView.transform.localScale = new Vector3(1.49f, 1.49f);
            }
        }
    }
}
