/*
 * Waiting screen shown during loss recovery. It subscribes to the session's loss recovery failure
 * event in Awake and unsubscribes in OnDestroy, and it keeps the cancel button hidden for the
 * first five seconds. On failure it raises OnLossRecoveryFailed and destroys itself. The cancel
 * button likewise runs the caller's handler and then destroys the screen.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class LossRecoveryWaitingScreen : MonoBehaviour
    {
        [SerializeField] Text _descriptionLabel;

        [SerializeField] Button _cancelButton;
        [SerializeField] Text _cancelButtonLabel;

        const float CancelButtonShowDelay = 5f;

        public event Action OnLossRecoveryFailed;

        protected void Awake()
        {
            Main.Instance.Session.LossRecovery.OnPerformFailed += OnShowAdsFail;
            _cancelButton.gameObject.SetActive(false);
            StartCoroutine(ShowCancelButtonDelayed(CancelButtonShowDelay));
        }


        protected void OnDestroy()
        {
            Main.Instance.Session.LossRecovery.OnPerformFailed -= OnShowAdsFail;
        }

        IEnumerator ShowCancelButtonDelayed(float seconds)
        {
            yield return new WaitForSeconds(seconds);

            // Unity's equality check also treats a destroyed button as null.
            if (_cancelButton != null)
            {
                _cancelButton.gameObject.SetActive(true);
            }
        }

        public void SetDescription(string text)
        {
            _descriptionLabel.text = text;
        }

        public void SetCancelButton(string text, UnityAction cancelHandler)
        {
            _cancelButtonLabel.text = text;
            // Clearing first makes repeated calls replace the handler instead of stacking
            // handlers. Hide is added last, so the caller's handler runs before the screen is
            // destroyed.
            _cancelButton.onClick.RemoveAllListeners();
            _cancelButton.onClick.AddListener(cancelHandler);
            _cancelButton.onClick.AddListener(Hide);
        }

        void OnShowAdsFail()
        {
            if (OnLossRecoveryFailed != null)
            {
                OnLossRecoveryFailed();
            }
            Hide();
        }

        public void Hide()
        {
            Destroy(gameObject);
        }
    }
}
