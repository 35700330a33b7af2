using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Offer.Custom
{
	/// <summary>
	/// One clan gift in the offer's gift carousel: the good's count; the info button opens the
	/// good's own info (when it has one).
	/// </summary>
	public class ClanGiftsOfferCarouselItem : CarouselItem<IShopGoodEntity>
	{
		[SerializeField] private Text _countLabel;
		[SerializeField] private GameObject _infoButton;

		public override IShopGoodEntity Data { get; protected set; }

		public override void Init(IShopGoodEntity data)
		{
			Data = data;
			if (_countLabel != null)
			{
				int count = data.GetCount();
				_countLabel.gameObject.SetActive(count > 1);
				_countLabel.text = "x" + StringUtils.FormatInt(count);
			}
			if (_infoButton != null)
			{
				_infoButton.SetActive(data.HasInfoButton());
			}
		}

		public override void Clear()
		{
			Data = null;
		}

		public void OnInfoClick()
		{
			if (Data != null && Data.HasInfoButton())
			{
				Data.HandleInfoButton();
			}
		}
	}
}
