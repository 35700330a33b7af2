/*
 * Confirmation dialog for resurrecting a unit. Init shows the resurrection scroll's name,
 * description and held count, notes when none are held, loads the scroll image with a throbber,
 * and passes the price and click handler to the price buttons. Lock disables the buttons, and
 * IsModal reports the locked state.
 */
using Sh.UI.Helpers;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using ResourceType = Sh.Settings.ResourceType;

namespace Sh.UnityUI
{
    public class UnitResurrectionDialog : BaseDialog
    {
        [SerializeField] private UnitResurrectionPriceButtons _priceButtons;

        [SerializeField] private GameObject _throbber;
        [SerializeField] private Image _scrollImage;
        [SerializeField] private Text _resName;
        [SerializeField] private Text _notEnoughDesc;
        [SerializeField] private Text _resDesc;
        [SerializeField] private Text _counter;

        private bool _isLocked;

        public void Init(ResourceType priceRes, int priceAmount, UnityAction clickHandler)
        {
            // Scroll info is shown whatever resource the price uses.
            var scrollDescription = DataHelper.GetResourceDescription(ResourceType.RESURRECTION_SCROLL);
            _resName.text = Localization.Get(scrollDescription.Name);
            _resDesc.text = Localization.Get(scrollDescription.Description);

            var counterValue = Game.Instance.Location.OurResources.Current[ResourceType.RESURRECTION_SCROLL];
            _counter.text = counterValue.ToString();
            // The not-enough note appears only when the scroll count is zero.
            _notEnoughDesc.gameObject.SetActive(counterValue == 0);

            IconApplier iconApplier = new DynamicIconApplier("scrollResurrectInfo");
            // The scroll image is loaded by name at runtime, with the custom throbber shown until
            // it arrives.
            iconApplier.Apply(_scrollImage, new IconApplierOptions().SetCustomThrobber(_throbber));

            _priceButtons.Init(priceRes, priceAmount, clickHandler);
        }

        public void Lock()
        {
            _isLocked = true;
            _priceButtons.Lock();
        }

        public override bool IsModal()
        {
            return _isLocked;
        }
    }
}
