/*
 * Reward slot for a present: Init looks up the present by id, shows a localized name, loads the
 * purchase icon asynchronously behind a throbber and sets the top-left counter to the count; a
 * click opens the present info dialog.
 */
using Sh.ResourceLoading.Icons;
using Sh.Rewards.Helpers;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class PresentRewardSlot : BaseRewardSlot
    {
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private Text _name;
        [SerializeField]
        private GameObject _throbber;

        private IPresentData _present;

        public void Init(int presentId, int count)
        {
            _present = DataHelper.Presents.GetPresent(presentId);

            // An unknown id is logged and Init stops, leaving the name, icon and counter
            // unchanged.
            if (_present == null)
            {
                Logger.ErrorFormat("PresentRewardSlot.Init ({0}): present == null", presentId);
                return;
            }

            _name.text = Localization.Get("LID.Presents.Reward");

            // The throbber stays up and the icon stays hidden until the load callback runs; with
            // no icon key they remain that way.
            _throbber.SetActive(true);
            _icon.enabled = false;

            string icon = _present.ToProto().PurchaseIcon;
            if (string.IsNullOrEmpty(icon))
                Logger.ErrorFormat("PurchaseIcon not set in present id={0}", _present.GetId());
            else
                RawIconLoader.Load(_icon, icon, () =>
                {
                    _icon.enabled = true;
                    _icon.preserveAspect = true;
                    _throbber.SetActive(false);
                });

            // The counter is set even when the icon key is missing.
            RefreshCounter(SlotCounterType.TopLeftWhite, count, StringUtils.FormatInt);
        }

        public override void SetNameVisible(bool visible)
        {
            _name.gameObject.SetActive(visible);
        }

        protected override void HandleClick()
        {
            PresentRewardHelper.ShowInfoDialog(_present.GetId());
        }
    }
}
