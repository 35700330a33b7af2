/*
 * Reward dialog for a premium grant: it shows the duration in days and loads the premium shop
 * good's icon, with a throbber in its place until loading finishes.
 */
using Sh.ResourceLoading.Icons;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Premium
{
    public class PremiumRewardDialog : BaseDialog 
    {
        [SerializeField] private Image _icon;
        [SerializeField] private GameObject _throbber;
        [SerializeField] private Text _timeText;

        public void Init(int premiumId, int duration)
        {
            _timeText.text = DateUtils.GetDaysFromSeconds(duration).ToString();
            PremiumGoodEntity shopItem = DataHelper.Shop.GetPremiumShopGoodEntity();
            // Reuses a loader already on the object, so repeated Init calls don't stack
            // components.
            RawIconLoader iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
            // The icon stays hidden and the throbber visible until the loader's callback swaps
            // them.
            _icon.gameObject.SetActive(false);
            _throbber.SetActive(true);
            iconLoader.Load(_icon, () =>
            {
                _icon.gameObject.SetActive(true);
                _throbber.SetActive(false);
            }, shopItem.GetIconName());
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
