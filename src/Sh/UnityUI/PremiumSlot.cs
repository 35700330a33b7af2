/*
 * Shows a chain over a slot while premium is inactive and removes it when premium becomes active.
 * A coroutine waits the premium's remaining time and then shows the chain again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class PremiumSlot : MonoBehaviour
    {
        [SerializeField] private Image _chain;
        
        private Coroutine _coroutine;

        public void Init(bool isPremiumActive)
        {
            _chain.gameObject.SetActive(!isPremiumActive);
        }
        
        private void OnEnable()
        {
            Main.Instance.Session.PremiumState.PremiumChanged += PremiumChangedHandler;
            // The countdown starts on every enable, whatever state was passed to Init.
            _coroutine = StartCoroutine(PremiumCooldown());
        }

        private void OnDisable()
        {
            Main.Instance.Session.PremiumState.PremiumChanged -= PremiumChangedHandler;
        }

        /// <summary>
        /// Acts only when premium is active: it hides the chain and restarts the countdown from the
        /// new end time. A change to inactive leaves the chain to the running countdown.
        /// </summary>
        private void PremiumChangedHandler()
        {
            if (Main.Instance.Session.PremiumState.IsPremiumActive()) {
                _chain.gameObject.SetActive(false);
                
                if (_coroutine != null) {
                    StopCoroutine(_coroutine);
                }
                
                _coroutine = StartCoroutine(PremiumCooldown());
            }
        }
        
        private IEnumerator PremiumCooldown()
        {
            yield return new WaitForSeconds(Main.Instance.Session.PremiumState.GetTimeToEnd());
            _chain.gameObject.SetActive(true);
        }
    }
}
