/*
 * Shows one of two price buttons, one for a scroll price and one for any other resource, and
 * forwards clicks to a handler. Init turns on the button that matches the price resource, fills
 * its price view and stores the handler. OnClicked calls that handler. Lock disables and greys out
 * both buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Settings;

namespace Sh.UnityUI
{
    public class UnitResurrectionPriceButtons : MonoBehaviour
    {
        [SerializeField] private Button _withScrollButton;
        [SerializeField] private PriceView _withScrollPrice;
        [SerializeField] private Button _withResourcesButton;
        [SerializeField] private PriceView _withResourcesPrice;

        private UnityEngine.Events.UnityAction _clickHandler;

        public void Init(ResourceType priceRes, int priceAmount, UnityEngine.Events.UnityAction clickHandler)
        {
            // A scroll price shows only the scroll button. Every other resource type shows only
            // the resources button.
            if (priceRes == ResourceType.RESURRECTION_SCROLL)
            {
                _withScrollButton.gameObject.SetActive(true);
                _withResourcesButton.gameObject.SetActive(false);

                _withScrollPrice.Init(
                    priceRes,
                    priceAmount,
                    true,
                    false,
                    true
                );
            }
            else
            {
                _withScrollButton.gameObject.SetActive(false);
                _withResourcesButton.gameObject.SetActive(true);

                _withResourcesPrice.Init(
                    priceRes,
                    priceAmount,
                    true,
                    false,
                    true
                );
            }

            // The handler is replaced on each Init, so only the latest one runs.
            _clickHandler = clickHandler;
        }

        public void Lock()
        {
            // Both buttons are disabled, including the hidden one, so later displays stay locked
            // too.
            _withScrollButton.interactable = false;
            Desaturation.SetDesaturated(_withScrollButton.gameObject, true);

            _withResourcesButton.interactable = false;
            Desaturation.SetDesaturated(_withResourcesButton.gameObject, true);
        }

        public void OnClicked()
        {
            // Before any Init the handler is null and a click does nothing.
            if (_clickHandler != null)
            {
                _clickHandler();
            }
        }
    }
}
