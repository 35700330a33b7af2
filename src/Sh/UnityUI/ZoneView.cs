/*
 * Renders one map zone from an IZoneViewBuilder in one of three states. Locked shows the lock
 * element, disabled shows the disabled overlay, and open shows a tape title plus description rows
 * from the builder. Init stores the builder, names the objects and refreshes. Refresh can be
 * called again and clears old description rows first, so rows are not duplicated.
 */
using System;
using Scripts.UnityUI.LocationObjectsElements;
using Sh.UI;
using Sh.UnityUI.Screens.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ZoneView : MonoBehaviour, IVisibleAnchorUIContent
    {
        [SerializeField]
        private TravelZoneDescription _zoneDescriptionPrefab;
        [SerializeField]
        private Button _button;
        [SerializeField]
        private GameObject _lockObject;
        [SerializeField]
        private GameObject _disabledObject;
        [SerializeField]
        private GameObject _descriptionsObject;
        [SerializeField]
        private GameObject _descriptionsContainer;
        [SerializeField]
        private GameObject _descriptionsTitleObject;
        [SerializeField]
        private Text _descriptionsTitleText;
        [SerializeField]
        private Text _bottomTitleText;
        [SerializeField]
        private GameObject _fakeSpace;

        private IZoneViewBuilder _builder;

        public void Init(IZoneViewBuilder builder)
        {
            _builder = builder;
            _builder.SetObjectNames(gameObject, _button.gameObject);
            Refresh();
        }

        public void SetClickHandler(Action callback)
        {
            // Replaces the whole onClick event, so previous listeners, including any assigned in
            // the inspector, are dropped.
            var buttonEvt = new Button.ButtonClickedEvent();
            buttonEvt.AddListener(callback.Invoke);
            _button.onClick = buttonEvt;
        }

        public void Refresh()
        {
            // Clears earlier rows so that repeated Refresh calls rebuild from scratch.
            UIUtils.DestroyChildren(_descriptionsContainer.transform);

            // Locked is checked before disabled, so a zone that is both locked and disabled shows
            // only as locked.
            if (_builder.IsLocked())
            {
                InitTitle(_builder.LockedTitleType);
                _descriptionsContainer.SetActive(false);
                _disabledObject.SetActive(false);
                _lockObject.SetActive(_builder.LockedElementType == LockType.Lock);
            }
            else if (_builder.IsDisabled())
            {
                InitTitle(_builder.LockedTitleType);
                _descriptionsContainer.SetActive(false);
                _lockObject.SetActive(false);
                _disabledObject.SetActive(true);
            }
            else //Открытая локация
            {
                InitTitle(TitleType.Tape);
                _lockObject.SetActive(false);
                _disabledObject.SetActive(false);
                _builder.BuildDescriptions(_descriptionsContainer.transform, _zoneDescriptionPrefab);
                // The container is shown only if the builder added at least one row.
                _descriptionsContainer.SetActive(_descriptionsContainer.transform.childCount > 0);
            }

            _fakeSpace.SetActive(_builder.IsFakeSpaceEnabled());

            // Rebuilds the layout now so sizes match the new content in this frame.
            LayoutRebuilder.ForceRebuildLayoutImmediate(transform as RectTransform);
        }

        private void InitTitle(TitleType titleType)
        {
            // Tape shows the title in the descriptions panel. Text hides that panel and shows the
            // bottom title. Any other value leaves the title objects unchanged.
            switch (titleType)
            {
                case TitleType.Tape:
                    _bottomTitleText.gameObject.SetActive(false);
                    _descriptionsObject.SetActive(true);
                    _descriptionsTitleObject.SetActive(true);
                    _descriptionsTitleText.text = Localization.Get(_builder.TitleLid);
                    break;
                case TitleType.Text:
                    _descriptionsObject.SetActive(false);
                    _bottomTitleText.gameObject.SetActive(true);
                    _bottomTitleText.text = Localization.Get(_builder.TitleLid);
                    break;
            }
        }

        public void ShowDescriptionsPanel(bool value)
        {
            _descriptionsObject.gameObject.SetActive(value);
        }

        /// <summary>
        /// Toggles the panel, disabled overlay and lock together without consulting the builder.
        /// Calling Refresh sets them back to the values for the zone's state.
        /// </summary>
        public void SetVisible(bool value)
        {
            _descriptionsObject.SetActive(value);
            _disabledObject.SetActive(value);
            _lockObject.SetActive(value);
        }
    }
}
