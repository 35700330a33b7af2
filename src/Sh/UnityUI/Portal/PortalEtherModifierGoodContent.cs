/*
 * Shows an ether modifier shop good with its icon, its quantity and a name built from the
 * modifier's multiplier percent. The good is a reward list, and only its first reward is read. The
 * slot colors come from the good's display rarity rather than from the item itself.
 */
using Sh.Coop;
using Sh.Restrictions;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Shop.ShopGoods;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalEtherModifierGoodContent: MonoBehaviour, IPortalShopGoodContent
	{
		[SerializeField]
		private RectTransform _rectTransform = null;

		[SerializeField]
		private Image _icon = null;

		[SerializeField]
		private Text _count = null;

		private string _localizedName;

		//color
		private Rarity? _fakeRarity;

		public RectTransform GetRectTransform()
		{
			return _rectTransform;
		}
		public void SetActive( bool active )
		{
			gameObject.SetActive( active );
		}
		public bool UseCustomColors()
		{
			return true;
		}
		public Color GetSlotBackgroundColor()
		{
			return PortalShopGood.SlotBackgroundColors[_fakeRarity ?? Rarity.COMMON];
		}
		public Color GetGlowColor()
		{
			return PortalShopGood.SlotGlowColors[_fakeRarity ?? Rarity.COMMON];
		}
		public string GetLocalizedName()
		{
			return _localizedName;
		}
		public void Init( PortalShopGood owner, IShopGoodEntity shopGood )
		{
			// Read through the base interface before the cast, so it works on any good type.
			_fakeRarity = shopGood.GetFakeRarity();

			RewardListGoodEntity rewardListGood = (RewardListGoodEntity)shopGood;
			// Only the first reward is used. The list has to hold at least one entry, and that
			// entry has to carry the ether modifier extension.
			EtherModifierReward rew = rewardListGood.Rewards[0].GetExtension( EtherModifierReward.Ext );
			// Looks up the modifier settings by id to get its multiplier percent.
			EtherModifier description = DataHelper.Coop.GetEtherModifier( rew.EtherModifierId );

			// A quantity of 3 is shown as "x3".
			_count.text = string.Format( "x{0}", rew.Quantity );
			EtherMultiplierInfoProvider etherMultiplier = new EtherMultiplierInfoProvider( description.MultiplierPercent, 1.0f );
			// The name and the icon both come from the same info provider, so they always match
			// the percent.
			_localizedName = etherMultiplier.GetLocalizedName();
			IIconApplier icon = etherMultiplier.GetIcon();
			icon.Apply( _icon );
		}
		public void Refresh()
		{
		}
		public void CorrectOfferDiscountImage( Image discountImage, Text discountText )
		{
			//skip correction
		}

	}
}
