/*
 * Shows an animal offered in the shop: its name, an icon loaded asynchronously, and a label with
 * the first unmet purchase restriction. Refresh hides the owner's price while any restriction
 * fails.
 */
using System.Linq;
using Sh.Restrictions;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalAnimalGoodContent: MonoBehaviour, IPortalShopGoodContent
	{
		[SerializeField]
		private RectTransform _rectTransform = null;

		[SerializeField]
		private Image _animalImage = null;

		[SerializeField]
		private Text _restrictionLabel = null;

		private string _localizedName;
		private AnimalGoodEntity _animalGood;
		private PortalShopGood _owner;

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
			return false;
		}
		public Color GetSlotBackgroundColor()
		{
			return PortalShopGood.SlotBackgroundDefaultColor;
		}
		public Color GetGlowColor()
		{
			return PortalShopGood.SlotGlowDefaultColor;
		}
		public string GetLocalizedName()
		{
			return _localizedName;
		}
		public void Init( PortalShopGood owner, IShopGoodEntity shopGood )
		{
			_owner = owner;
			_animalGood = (AnimalGoodEntity)shopGood;
			_localizedName = _animalGood.GetLocalizedName();

			// Reuses a loader already on the object, or adds one on the first Init.
			RawIconLoader iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
			// The image stays hidden until the load callback fires, so no empty or stale sprite is
			// shown.
			_animalImage.gameObject.SetActive( false );
			iconLoader.Load( _animalImage, () => {
				_animalImage.gameObject.SetActive( true );
			}, _animalGood.GetAnimal().IconRewardGot );

			Refresh();
		}
		public void Refresh()
		{
			// Does nothing until Init has supplied both the owner and the good.
			if ( _owner == null || _animalGood == null )
			{
				return;
			}

			RestrictionsResult<string> result = _animalGood.CheckRestrictions();
			// On failure, the price is hidden and only the first unmet restriction message is
			// displayed. On success, only the label is hidden, and the price is left as the owner
			// set it.
			if ( !result )
			{
				_owner.HidePrice();
				_restrictionLabel.gameObject.SetActive( true );
				_restrictionLabel.text = result.NotCompletedData.First();
			}
			else
			{
				_restrictionLabel.gameObject.SetActive( false );
			}
		}
		public void CorrectOfferDiscountImage( Image discountImage, Text discountText )
		{
			//skip correction
		}
	}
}
