/*
 * Shows one group header in the item list. Init stores a click callback and sets the group's
 * display name. SetSelected switches between the selected and deselected background and arrow, and
 * sets the layout height to match the visible background.
 */
using Sh.Settings;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class CustomizeCastleGroupElement : MonoBehaviour
    {
        [SerializeField]
        private Text _groupName;

        [SerializeField]
        private LayoutElement _layoutElement;

        [SerializeField]
        private RectTransform _selectedBg;

        [SerializeField]
        private RectTransform _deselectedBg;

        [SerializeField]
        private GameObject _selectedArrow;

        [SerializeField]
        private GameObject _deselectedArrow;

        private Action _onClick;

        public void Init(int groupId, Action onClick)
        {
            _onClick = onClick;

            _groupName.text = DataHelper.CastleCustomize.GetGroupName(groupId);
        }

        public void SetSelected(bool selected)
        {
            // The preferred height copies the background being shown; for example, a selected
            // background 120 tall and a deselected one 80 tall make the row 120 or 80.
            _layoutElement.preferredHeight = selected ? _selectedBg.rect.height : _deselectedBg.rect.height;
            _selectedBg.gameObject.SetActive(selected);
            _deselectedBg.gameObject.SetActive(!selected);

            _selectedArrow .SetActive(selected);
            _deselectedArrow.SetActive(!selected);
        }

        public void OnClick()
        {
            // An element whose Init was never called ignores clicks.
            if (_onClick != null)
            {
                _onClick();
            }
        }
    }
}
