/*
 * Shows a grouped gemstone chests good. PrepareData stores nothing, so the icon and name are read
 * from the current entity on every refresh. A missing icon is logged and tinted cyan. Clicking the
 * info control tries to buy the good.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ShopGoodContentGemstoneChests : ShopGoodContent<GemstoneChestsGoodGroupEntity>
    {
	    [SerializeField] private Image _chestIcon;

        public override ShopGoodContentType GetShopGoodType()
        {
            return ShopGoodContentType.GemstoneChests;
        }

        protected override void PrepareData(GemstoneChestsGoodGroupEntity shopGood)
        {
        }
		
        public override void RefreshContent()
        {
	        // The entity gives an icon key that is looked up in the shared icon store; an unknown
	        // key leaves the sprite null.
	        _chestIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(ShopGoodEntity.GetIcon());
	        if (_chestIcon.sprite == null)
	        {
		        Utils.Log.Logger.Warning("icon not found");
		        _chestIcon.color = Color.cyan;
	        }
        }

        public override string GetLocalizedName()
        {
	        return Localization.Get(ShopGoodEntity.GetNameLid());
        }

        public override string GetLocalizedLongDescription()
        {
            return string.Empty;
        }

        public void OnInfoClick()
        {
            ShopGoodEntity.TryPurchase();
        }
	}
}
