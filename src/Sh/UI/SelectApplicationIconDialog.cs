/*
 * Lets the player pick an application icon from a scrolling list and applies it on save. Start
 * builds the list once: a spacer, one item per icon name (null first, then three named icons), a
 * second spacer, with the icon the device reports as current labelled as in use. Clicks on an item
 * and focus changes in the scroll rect both go through UpdateItemsSelection, which stores the
 * pick, ticks it and scrolls to it. OnSaveClick reads that stored pick, writes it to the device
 * and raises IconChanged.
 */
using System;
using System.Collections.Generic;
using Sh.UnityUI;
using UnityEngine;

namespace Sh.UI
{
    public class SelectApplicationIconDialog : BaseDialog
    {
        [SerializeField]
        ScrollRectTweaked _scrollRect;

        [SerializeField]
        GameObject _applicationIconViewPrefab;

        [SerializeField]
        GameObject _spacerPrefab;

        string _currentIconName;
        string _selectedIconName;

        /// <summary>
        /// Holds the icon items in list order so UpdateItemsSelection can walk them to tick the
        /// match.
        /// </summary>
        readonly List<ApplicationIconItem> _icons = new List<ApplicationIconItem>();

        public event Action<string> IconChanged;

        public void UpdateItemsSelection(string selectedApplicationIcon)
        {
            _selectedIconName = selectedApplicationIcon;

            foreach(var icon in _icons)
            {
                // Assigns Check on every item, true only where the names match, so at most one
                // item ends up ticked; a null name matches the null entry.
                if(icon.Check = selectedApplicationIcon == icon.IconName)
                {
                    _scrollRect.SetScrollToItem(icon.GetComponent<RectTransform>());
                }
            }
        }

        void Start()
        {
            _scrollRect.AddItem(Instantiate(_spacerPrefab));

            _currentIconName = DeviceUtils.GetApplicationIcon();

            foreach(var iconName in new[] { null, "icon2", "icon3", "icon4" })
            {
                var item = Instantiate(_applicationIconViewPrefab);
                var icon = item.GetComponent<ApplicationIconItem>();
                icon.Init(iconName);
                // The click handler keeps this item's name, so clicking the item selects it.
                var capturedIconName = iconName;
                icon.OnClick += () => UpdateItemsSelection(capturedIconName);

                if(iconName == _currentIconName)
                {
                    icon.Text = Localization.Get("LID.SelectApplicationIcon.CurrentlyUsed");
                }
                
                _scrollRect.AddItem(item);
                _icons.Add(icon);
            }

            UpdateItemsSelection(_currentIconName);
            
            _scrollRect.AddItem(Instantiate(_spacerPrefab));
            _scrollRect.OnValueChanged();

            _scrollRect.OnFocusedItemChanged += item =>
            {
                UpdateItemsSelection(item.GetComponent<ApplicationIconItem>().IconName);
            };
        }

        public void OnSaveClick()
        {
            if(!string.IsNullOrEmpty(_selectedIconName) || _selectedIconName != _currentIconName)
            {
                DeviceUtils.SetApplicationIcon(_selectedIconName);

                if(IconChanged != null)
                {
                    IconChanged(_selectedIconName);
                }
            }

            Hide();            
        }
    }
}
