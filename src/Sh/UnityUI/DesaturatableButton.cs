/*
 * Button wrapper that still responds while greyed out. Init replaces the button's click event with
 * one that routes clicks to the enabled callback, or to the disabled callback while Desaturated is
 * set. SetDesaturatedState records the flag and applies or removes the grey look through
 * Desaturation.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace Sh.UnityUI
{
    public class DesaturatableButton : MonoBehaviour
    {
        [SerializeField]
        private Button _button;

        public bool Desaturated { get; private set; }

        private Action _enabledCallback;

        private Action _disabledCallback;

        public void Init(Action enabledCallback, Action disabledCallback)
        {
            _disabledCallback = disabledCallback;
            _enabledCallback = enabledCallback;
            // A new event drops any listeners assigned earlier, including in the editor, so
            // repeated Init calls leave a single listener.
            _button.onClick = new Button.ButtonClickedEvent();
            _button.onClick.AddListener(OnButtonClick);
        }

        public void SetDesaturatedState(bool desaturated)
        {
            Desaturated = desaturated;
            Desaturation.SetDesaturated(gameObject, desaturated);
        }

        private void OnButtonClick()
        {
            if (Desaturated)
            {
                if (_disabledCallback != null)
                    _disabledCallback();
            }
            else
                if (_enabledCallback != null)
                    _enabledCallback();
        }
    }
}
