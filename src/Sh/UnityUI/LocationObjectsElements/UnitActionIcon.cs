/*
 * Clickable action icon anchored over a unit. Init sets the sprite, sizes the icon, matches this
 * object's rect to it and subscribes the callback. OnClick runs the callbacks only while the main
 * screen is current.
 */
using System;
using Sh.UnityUI.Screens;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.LocationObjectsElements
{
    public class UnitActionIcon : AnchoredUiObject
    {
        [SerializeField]
        private Image _image;

        public Action OnRealizeClickActivity;

        public void SetVisibility(bool visibility)
        {
            _image.gameObject.SetActive(visibility);
        }

        public void Init(Sprite sprite, Action onRealizeClickActivity)
        {
            _image.sprite = sprite;
            _image.SetNativeSize();
            // The image is three times the sprite's native size, so a 32 by 32 sprite becomes 96
            // by 96, and the root rect copies this so the clickable area matches.
            _image.GetComponent<RectTransform>().sizeDelta *= 3f;
            GetComponent<RectTransform>().sizeDelta = _image.GetComponent<RectTransform>().sizeDelta;
            OnRealizeClickActivity += onRealizeClickActivity;
        }
        
        public void OnClick()
        {
            // Clicks made while any other screen is current are ignored.
            if (!Main.Instance.ScreenManager.IsCurrentScreen<MainScreen>())
            {
                return;
            }
            OnRealizeClickActivity?.Invoke();
        }
    }
}
