/*
 * Shows one craft element group as a button. Init shows a throbber while the group icon loads and
 * sets the localized description. It also stores the group and callback so that a click passes the
 * group to the callback.
 */
using Sh.ResourceLoading.Icons;
using static Sh.Settings.CraftRules.Types;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    public class SelectCraftGroupButton : MonoBehaviour
    {
        public delegate void OnClickDelegate(CraftElementGroup craftElementGroup);
        
        [SerializeField] private Image _image;
        [SerializeField] private Text _description;
        [SerializeField] private GameObject _throbber;

        private CraftElementGroup _craftElementGroup;
        private OnClickDelegate _onClickDelegate;

        public void Init(CraftElementGroup craftElementGroup, OnClickDelegate onClickDelegate)
        {
            _craftElementGroup = craftElementGroup;
            _onClickDelegate = onClickDelegate;
            
            _image.gameObject.SetActive(false);
            _throbber.SetActive(true);
            RawIconLoader.GetOrCreate(_image.gameObject).Load(_image, () =>
            {
                _image.gameObject.SetActive(true);
                _image.SetNativeSize();
                _throbber.SetActive(false);
            }, craftElementGroup.Icon);
            // Every space in the localized description becomes a line break, so a two-word text is
            // shown on two lines.
            _description.text = Localization.Get(craftElementGroup.Description).Replace(' ', '\n');
        }

        public void OnClicked()
        {
            // If Init was given a null callback, clicks do nothing.
            if (_onClickDelegate != null)
            {
                _onClickDelegate.Invoke(_craftElementGroup);
            }
        }
    }
}
