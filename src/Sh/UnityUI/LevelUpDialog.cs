/*
 * Level-up popup. Awake loads the castle sprite into its image and OnDestroy unloads it, so the
 * sprite lives as long as the dialog does. Init shows the level and adds the generated reward
 * slots. The OK button hides the dialog, which closes chat and stays open on outside clicks.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    internal class LevelUpDialog : BaseDialog
    {
        [SerializeField] private Image _castleImage;
        [SerializeField] private Text _levelValue;
        [SerializeField] private Transform _rewardsContainer;

        private Sprite _castleSprite;

        protected void Awake()
        {
            _castleSprite = UIUtils.LoadSpriteFromResourcesAndAssignToImage("Gui/LevelUp/PicCastle", _castleImage);
        }

        protected void OnDestroy()
        {
            UIUtils.UnloadResourcesSprite(_castleSprite);
        }

        public void Init(int level, IList<Reward> rewards)
        {
            _levelValue.text = level.ToString();
            List<BaseRewardSlot> rewardSlot = RewardSlotGenerator.CreateRewards(rewards, true);
            foreach (BaseRewardSlot reward in rewardSlot)
            {
                // False keeps each slot's local layout instead of its world position.
                reward.transform.SetParent(_rewardsContainer, false);
            }
        }

        public void OnOkButtonClicked()
        {
            Hide(false);
        }

        public override bool ShouldCloseChat()
        {
            return true;
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }
    }
}
