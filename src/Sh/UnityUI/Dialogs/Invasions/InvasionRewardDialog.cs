/*
 * Shows the reward message after invasions. Awake starts loading the character image under a fixed
 * key and reveals the image only when the loader's callback fires. Init then sets the message,
 * either the final-completion text or the count text with the number of completions, along with
 * the reward icon.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Invasions
{
    public class InvasionRewardDialog : BaseDialog
    {
        [SerializeField]
        private Image _characterImage;

        [SerializeField]
        private Text _messageText;

        [SerializeField]
        private Image _rewardIcon;

        [SerializeField]
        private RawIconLoader _iconLoader;

        protected void Awake()
        {
            this._iconLoader.Load(this._characterImage, () => { this._characterImage.gameObject.SetActive(true); }, "OldManSmall");
        }

        public void Init(int completedCount, Sprite icon, bool finalCompleted)
        {
            this._messageText.text = finalCompleted
                                     ? Localization.Get("LID.InvasionReward.FinalComplete")
                                     : Localization.Get("LID.InvasionReward.Count", completedCount);
            this._rewardIcon.sprite = icon;
        }
    }
}
