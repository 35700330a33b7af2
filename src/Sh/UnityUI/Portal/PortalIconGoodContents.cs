using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.Shop.ShopGoods;
using Sh.UI.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	/// <summary>
	/// Portal shop slot that shows one icon and a localized name and uses the default slot
	/// colours. Subclasses read the icon and name from the good they display; the icon is either
	/// loaded by name (RawIconLoader, the image stays hidden until it arrives) or applied from an
	/// IIconApplier.
	/// </summary>
	public abstract class PortalIconGoodContent : MonoBehaviour, IPortalShopGoodContent
	{
		[SerializeField] private RectTransform _rectTransform = null;
		[SerializeField] private Image _icon = null;

		protected string LocalizedName = string.Empty;

		public RectTransform GetRectTransform() { return _rectTransform; }

		public void SetActive(bool active) { gameObject.SetActive(active); }

		public virtual bool UseCustomColors() { return false; }

		public virtual Color GetSlotBackgroundColor() { return PortalShopGood.SlotBackgroundDefaultColor; }

		public virtual Color GetGlowColor() { return PortalShopGood.SlotGlowDefaultColor; }

		public string GetLocalizedName() { return LocalizedName; }

		public void Init(PortalShopGood owner, IShopGoodEntity shopGood)
		{
			InitContent(shopGood);
		}

		protected abstract void InitContent(IShopGoodEntity shopGood);

		public virtual void Refresh() { }

		public virtual void CorrectOfferDiscountImage(Image discountImage, Text discountText)
		{
			//skip correction
		}

		protected void LoadIcon(string iconName)
		{
			if (_icon == null || string.IsNullOrEmpty(iconName))
			{
				return;
			}
			RawIconLoader iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
			_icon.gameObject.SetActive(false);
			iconLoader.Load(_icon, () => _icon.gameObject.SetActive(true), iconName);
		}

		protected void ApplyIcon(IIconApplier iconApplier)
		{
			if (_icon != null && iconApplier != null)
			{
				_icon.gameObject.SetActive(true);
				iconApplier.Apply(_icon);
			}
		}

		/// <summary>
		/// Name and icon of a random-reward good (the settings' name and icon).
		/// </summary>
		protected void InitFromRandomReward(RandomRewardGoodEntity good)
		{
			LocalizedName = good.GetName();
			LoadIcon(good.GetIcon());
		}

		/// <summary>
		/// A reward-list good has no name of its own here; it shows its icon only.
		/// </summary>
		protected void InitFromRewardList(RewardListGoodEntity good)
		{
			LocalizedName = string.Empty;
			ApplyIcon(good.GetIconApplier());
		}

		protected void InitFromAny(IShopGoodEntity shopGood)
		{
			RandomRewardGoodEntity randomReward = shopGood as RandomRewardGoodEntity;
			if (randomReward != null)
			{
				InitFromRandomReward(randomReward);
				return;
			}
			RewardListGoodEntity rewardList = shopGood as RewardListGoodEntity;
			if (rewardList != null)
			{
				InitFromRewardList(rewardList);
				return;
			}
			Sh.Utils.Log.Logger.ErrorFormat("{0}: unexpected good {1}", GetType().Name, shopGood.GetShopGoodType());
		}
	}

	/// <summary>A random equipment piece.</summary>
	public class PortalRandomEquipmentsGoodContent : PortalIconGoodContent
	{
		protected override void InitContent(IShopGoodEntity shopGood) { InitFromAny(shopGood); }
	}

	/// <summary>A random unit.</summary>
	public class PortalRandomUnitGoodContent : PortalIconGoodContent
	{
		protected override void InitContent(IShopGoodEntity shopGood) { InitFromAny(shopGood); }
	}

	/// <summary>
	/// Random resources or gemstones, and diamond goods (the factory shows diamonds with this
	/// view too).
	/// </summary>
	public class PortalRandomResourcesGoodContent : PortalIconGoodContent
	{
		protected override void InitContent(IShopGoodEntity shopGood)
		{
			DiamondGoodEntity diamond = shopGood as DiamondGoodEntity;
			if (diamond != null)
			{
				LocalizedName = diamond.GetLocalizedName();
				ApplyIcon(diamond.GetIconApplier());
				return;
			}
			InitFromAny(shopGood);
		}
	}

	/// <summary>A relic card, sold as a random reward or as a reward list.</summary>
	public class PortalRelicCardGoodContent : PortalIconGoodContent
	{
		protected override void InitContent(IShopGoodEntity shopGood) { InitFromAny(shopGood); }
	}

	/// <summary>A reward list shown with its equipment view.</summary>
	public class PortalRewardListEquipmentViewsGoodContent : PortalIconGoodContent
	{
		protected override void InitContent(IShopGoodEntity shopGood) { InitFromAny(shopGood); }
	}

	/// <summary>A reward list shown as a spell.</summary>
	public class PortalRewardListSpellGoodContent : PortalIconGoodContent
	{
		protected override void InitContent(IShopGoodEntity shopGood) { InitFromAny(shopGood); }
	}

	/// <summary>
	/// An equipment piece generated from a template; the template slot draws it.
	/// </summary>
	public class PortalGeneratedEquipmentContent : PortalIconGoodContent
	{
		[SerializeField] private EquipmentTemplateRewardSlot _templateSlot = null;

		protected override void InitContent(IShopGoodEntity shopGood)
		{
			GeneratedEquipmentGoodEntity good = (GeneratedEquipmentGoodEntity) shopGood;
			EquipmentTemplate template = good.GetTemplate();
			LocalizedName = string.Empty;
			if (_templateSlot != null && template != null)
			{
				_templateSlot.Init(template);
			}
		}
	}

	/// <summary>Premium account.</summary>
	public class PortalPremiumGoodContent : PortalIconGoodContent
	{
		protected override void InitContent(IShopGoodEntity shopGood)
		{
			PremiumGoodEntity good = (PremiumGoodEntity) shopGood;
			LocalizedName = good.GetLocalizedName();
			LoadIcon(good.GetIconName());
		}
	}
}
