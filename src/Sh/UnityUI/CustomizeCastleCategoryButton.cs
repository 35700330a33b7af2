/*
 * A button for one castle customization category. Init stores the category and click handler,
 * shows the localized name, and renames the game object to the enum name returned by
 * GetTutorialName. OnClick reports the category type to the handler, and SetSelected swaps between
 * the two sprites.
 */
namespace Sh.UnityUI
{
    using Sh.Settings;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class CustomizeCastleCategoryButton : MonoBehaviour
    {
        [SerializeField]
        private Text _categoryName;
        [SerializeField]
        private Image _buttonImage;
        [SerializeField]
        private Sprite _selectedSprite;
        [SerializeField]
        private Sprite _normalSprite;
        private CustomizeCastleCategory _category;
        private Action<CustomizeCastleType> _clickHandler;

        public static string GetTutorialName(CustomizeCastleType type)
        {
            return type.ToString();
        }

        public void Init(CustomizeCastleCategory category, Action<CustomizeCastleType> onClick)
        {
            this._category = category;
            this._clickHandler = onClick;
            this._categoryName.text = Localization.Get(this._category.NameLid);
            base.gameObject.name = GetTutorialName(category.Type);
        }

        public void OnClick()
        {
            // A click before Init, or with a null handler, does nothing.
            if (this._clickHandler != null)
            {
                this._clickHandler(this.CategoryId);
            }
        }

        public void SetSelected(bool value)
        {
            this._buttonImage.sprite = value ? this._selectedSprite : this._normalSprite;
        }

        public CustomizeCastleType CategoryId
        {
            get
            {
                // Reads the category stored by Init, so it is valid only after Init.
                return this._category.Type;
            }
        }
    }
}
