/*
 * Reward slot for an auto-clicker. Init keeps the data and working time and hides the icon until a
 * loader component, added to the icon object, reports that it has loaded. It then sets the name
 * label. A click opens the auto-clicker info dialog with the same stored data and seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.ResourceLoading.Icons;
using Sh.Rewards;
using Sh.Rewards.Helpers;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;

namespace Sh.UnityUI
{
    public class AutoClickerRewardSlot : BaseRewardSlot
    {
        [SerializeField] private Image _iconImage;
        [SerializeField] private Text _nameLabel;

        private AutoClicker _data;
        private int _workingSeconds;

        public void Init(AutoClicker data, int workingSeconds)
        {
            _data = data;
            _workingSeconds = workingSeconds;
            _iconImage.enabled = false;
            _iconImage.gameObject.AddComponent<RawIconLoader>().Load(_iconImage, () => { _iconImage.enabled = true; }, data.InfoIcon);
            _nameLabel.text = Localization.Get(data.NameLid);

            // Отображение текста для автокликера штата
            if (Options.NeedShowCustomName)
            {
                // With the option on, the plain name set just above is replaced by a work-time
                // text. That text takes the seconds converted to days.
                _nameLabel.text = Localization.Get("LID.AutoClicker.Info.WorkTime", DateUtils.GetDaysFromSeconds(_workingSeconds));
            }
        }

        protected override void HandleClick()
        {
            AutoClickerRewardHelper.TryShowInfoDialog(_data, _workingSeconds, ShowRewardDialogContext.CreateDefault());
        }

        public override void SetNameVisible(bool visible)
        {
            _nameLabel.gameObject.SetActive(visible);
        }
    }
}
