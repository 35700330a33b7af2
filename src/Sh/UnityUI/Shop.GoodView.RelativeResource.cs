/*
 * Shows a resource good whose button depends on whether the player has room for its resources.
 * With room, the enabled label is set and any Desaturation component is removed. Without room, the
 * disabled label is set and a Desaturation component is added, at most once. Any change to the
 * location's own resources repeats the whole refresh while the view is enabled.
 */
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;


namespace Sh.UnityUI
{
    public class ShopGoodContentRelativeResource : ShopGoodContent<RelativeResourceGoodEntity>
    {
        [SerializeField]
        private Image _chestIcon;

        [SerializeField]
        private Image _newIcon;

        [SerializeField]
        private GameObject _button;

        [SerializeField]
        private Text _buttonText;

        private RelativeResourceGood _relativeResourceGood;
        private bool _isNewShopGood;

        public override ShopGoodContentType GetShopGoodType() => ShopGoodContentType.RelativeChest;

        protected override void PrepareData(RelativeResourceGoodEntity shopGood)
        {
            _relativeResourceGood = shopGood.GetRelativeResourceGood();
            _isNewShopGood = shopGood.IsNewGood();
        }

        public override void RefreshContent()
        {
            // Looked up before the branch so one side can remove an existing component and the
            // other can avoid adding a second one.
            var comp = _button.GetComponent<Desaturation>();
            if (ShopGoodEntity.HasPlaceForResources())
            {
                _buttonText.text = Localization.Get("LID.ShopDialog.Chest.InfoButton");

                if (comp != null)
                {
                    Destroy(comp);
                }
            }
            else
            {
                _buttonText.text = Localization.Get("LID.ShopDialog.Chest.InfoButtonDisabled");

                if (comp == null)
                {
                    _button.AddComponent<Desaturation>();
                }
            }

            // A missing icon leaves the sprite null, and the cyan tint then makes the item stand
            // out.
            _chestIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(_relativeResourceGood.Icon);
            if (_chestIcon.sprite == null)
            {
                Logger.Warning("icon not found");
                _chestIcon.color = Color.cyan;
            }

            _newIcon.gameObject.SetActive(_isNewShopGood);
        }

        public override string GetLocalizedName()
        {
            return _relativeResourceGood != null ? Localization.Get(_relativeResourceGood.Title) : string.Empty;
        }

        public override string GetLocalizedLongDescription()
        {
            return string.Empty;
        }

        public void OnInfoClick()
        {
            ShopGoodEntity.TryPurchase();
        }

        private void OnEnable()
        {
            // With no game or location, no handler is attached, and OnDisable applies the same
            // condition before removing it.
            if (Game.Instance != null && Game.Instance.Location != null)
            {
                Game.Instance.Location.OurResources.OnResourceChanged += OnResourceChanged;
            }
        }

        private void OnDisable()
        {
            if (Game.Instance != null && Game.Instance.Location != null)
            {
                Game.Instance.Location.OurResources.OnResourceChanged -= OnResourceChanged;
            }
        }

        /// <summary>
        /// The changed resource type is ignored, and any change triggers the full refresh.
        /// </summary>
        private void OnResourceChanged(ResourceType resource)
        {
            RefreshContent();
        }
    }
}
