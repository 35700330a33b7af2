/*
 * Shows a premium reward as localized text for its duration, which a helper builds from the
 * seconds given. Clicking opens the premium info dialog for the stored premium id, and
 * SetNameVisible shows or hides that text.
 */
using Sh.Rewards.Helpers;
using Sh.Settings;
using Sh.Utils;
using Sh.UnityUI.Dialogs.Premium;
using Sh.UnityUI.Dialogs.Components.Rewards;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class PremiumRewardSlot : BaseRewardSlot
    {
        [SerializeField] private Text _text;

        private int _premiumId;

        public void Init(int premiumId, int seconds)
        {
            _premiumId = premiumId;
            _text.text = PremiumRewardHelper.GetPremiumDaysLocalization(seconds);
        }

        protected override void HandleClick()
        {
            Main.Instance.GuiManager.ShowDialog<PremiumInfoDialog>().Init(_premiumId);
        }

        public override void SetNameVisible(bool visible)
        {
            _text.gameObject.SetActive(visible);
        }
    }
}
