/*
 * Middle panel of a collection chest with a single button: Init sets its caption, greys it when it
 * is disabled and stores the callback that OnClick runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Collections.ChestBottomContents
{
    public class CollectionChestMiddleContent : MonoBehaviour
    {
        [SerializeField]
        private Text _buttonText;

        [SerializeField]
        private GameObject _button;
        
        private Action _onClick;

        public void Init(Action onClick, bool buttonEnabled, string text)
        {
            _onClick = onClick;
            _buttonText.text = text;
            // OnClick does not check buttonEnabled; the flag only sets the greyed look here.
            Desaturation.SetEnabled(_button, !buttonEnabled);
        }

        public void OnClick()
        {
            if (_onClick != null)
            {
                _onClick.Invoke();
            }
        }
    }
}
