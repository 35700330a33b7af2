/*
 * One selectable star in the rating dialog: Select toggles its filled icon, and a click reports
 * its inspector-set id to the callback given in Init.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.RateMe {
    public class RateMeStar : MonoBehaviour {
        [SerializeField]
        private Image _enabledIcon;

        [SerializeField]
        private int _id;

        private Action<int> _onClickedAction;

        public void Init(Action<int> OnClicked)
        {
            _onClickedAction = OnClicked;
        }

        public void Select(bool selected)
        {
            _enabledIcon.gameObject.SetActive(selected);
        }

        public int GetId()
        {
            return _id;
        }

        /// <summary>
        /// Clicks before Init are ignored because the callback is still null.
        /// </summary>
        public void OnClicked()
        {
            _onClickedAction?.Invoke(_id);
        }
    }
}
