/*
 * Shows one received gift in the gifts carousel: the donor's character name and level, clan name
 * and emblem, portrait, and a take button. The take button is greyed out and disabled when
 * GiftsManager.LeastTakeAmount is 0 or less. The portrait comes from the portrait collection for
 * the donor's account type. StartLoadPhoto retains that collection, and StopLoadPhoto, run through
 * Clear and OnDestroy, releases it and unsubscribes any pending callback. Taking a gift is handed
 * to the owning carousel.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;

using Scripts.UnityUI.Dialogs.Clans;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class GiftsCarouselItem : CarouselItem<GiftsStateResponse.Types.InboundGift>
	{
		/// <summary>
		/// Set by Init and read by every later call, including Clear.
		/// </summary>
		public override GiftsStateResponse.Types.InboundGift Data { get; protected set; }

		[Header("Character")]
		[SerializeField] private Text _characterLevel;
		[SerializeField] private Text _characterName;

		[Header("Character clan")]
		[SerializeField] private RectTransform _clanEmblemContainer;
		[SerializeField] private ClanEmblemView _emblemPrefab;
		[SerializeField] private Text _clanName;

		[Header("Other")]
		[SerializeField] private RectTransform _infoRect;
		[SerializeField] private Button _takeButton;
		[SerializeField] private RawImage _photo;
		[SerializeField] private Texture _photoDefault;

		[SerializeField] private Image _platformIcon;
		[SerializeField] private Sprite _steamSprite;
		[SerializeField] private Sprite _facebookSprite;

		/// <summary>
		/// Created on the first Init and reused when the item is re-initialized with another gift.
		/// </summary>
		private ClanEmblemView _clanEmblem;

		/// <summary>
		/// Must be assigned by the owning carousel before OnTakeClick is used.
		/// </summary>
		[System.NonSerialized]
		public GiftsCarousel giftsCarousel;
		/// <summary>
		/// Non-null only while a portrait load is pending; StopLoadPhoto uses it to unsubscribe.
		/// </summary>
		private System.Action<Texture2D> _onPhotoLoadedCallback;

		#region CarouselItem implementation
		public override void Init(GiftsStateResponse.Types.InboundGift data)
		{
			Data = data;

			_characterName.text = Data.Donor.Character.Name;
			_characterLevel.text = Data.Donor.Character.Level.ToString();
			if (_clanEmblem == null)
			{
				// Passing false to SetParent keeps the prefab's local layout inside the container.
				_clanEmblem = Instantiate(_emblemPrefab);
				_clanEmblem.transform.SetParent(_clanEmblemContainer, false);
			}
			if (Data.Donor.HasClanInfo)
			{
				_clanName.text = Data.Donor.ClanInfo.Name;

				// A clan without a standard gets the empty emblem, drawn in the same color as the
				// no-clan case.
				if (Data.Donor.ClanInfo.Standard != null)
				{
					_clanEmblem.Init(Data.Donor.ClanInfo.Standard, "#FFFFFF");
				}
				else
				{
					_clanEmblem.InitEmpty("#92ced1");
				}
			}
			else
			{
				_clanName.text = Localization.Get("LID.Clans.EmptyClan");
				_clanEmblem.InitEmpty("#92ced1");
			}

			// Both the greyed look and interactability depend on LeastTakeAmount: 0 gives a grey,
			// disabled button, and 1 or more gives an active one.
			Desaturation.SetDesaturated(_takeButton.gameObject, Main.Instance.Session.GiftsManager.LeastTakeAmount <= 0);
			_takeButton.interactable = Main.Instance.Session.GiftsManager.LeastTakeAmount > 0;

			StartLoadPhoto();
		}

		private void StartLoadPhoto()
		{
			// The donor account is used when present; otherwise the Facebook account is used with
			// the FACEBOOK type.
			string account = Data.HasDonorAccount ? Data.DonorAccount.Account : Data.FacebookAccount;
			AccountType type = Data.HasDonorAccount ? Data.DonorAccount.Type : AccountType.FACEBOOK;

			if (string.IsNullOrEmpty(account))
			{
				return;
			}

			var collection = PortraitsCollectionBase.Get(type);
			if (collection == null)
			{
				return;
			}

			// Subscribe for updates
			collection.Retain();
			_onPhotoLoadedCallback = OnPhotoLoaded;
			var photo = collection.LoadPhoto(account, _onPhotoLoadedCallback);
			// A non-null result means the photo was already available, so no callback stays
			// pending.
			if (photo != null)
			{
				_onPhotoLoadedCallback = null;
			}
			_photo.texture = photo == null ? _photoDefault : photo;
		}

		private void StopLoadPhoto()
		{
			// Derives the account and type exactly as StartLoadPhoto does, so the matching
			// collection is released.
			string account = Data.HasDonorAccount ? Data.DonorAccount.Account : Data.FacebookAccount;
			AccountType type = Data.HasDonorAccount ? Data.DonorAccount.Type : AccountType.FACEBOOK;

			if (string.IsNullOrEmpty(account))
			{
				return;
			}

			var collection = PortraitsCollectionBase.Get(type);
			if (collection == null)
			{
				return;
			}

			// Unsubscribe from updates
			if (_onPhotoLoadedCallback != null)
			{
				collection.UnsubscribeFromLoadPhoto(_onPhotoLoadedCallback);
				_onPhotoLoadedCallback = null;
			}

			collection.Release();
		}

		private void OnPhotoLoaded(Texture2D texture)
		{
			// Cleared first so StopLoadPhoto does not unsubscribe a callback that has already
			// fired; a null texture keeps the default image.
			_onPhotoLoadedCallback = null;

			if (texture != null)
			{
				_photo.texture = texture;
			}
		}

		public override void Clear()
		{
			StopLoadPhoto();
		}

		private void OnDestroy()
		{
			// Releases the portrait collection when the item is destroyed.
			Clear();
		}

		public void OnInfoClick()
		{
			if (Data == null)
			{
				return;
			}

			var tooltipContext = CharacterTooltipContext.CreateDefault(Data.Donor.Character);
			// The character tooltip appears only when its context offers at least one button.
			if (tooltipContext.HasButtons())
			{
				var info = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _infoRect.position);
				info.Init(tooltipContext);
			}
		}

		public void OnTakeClick()
		{
			giftsCarousel.TakeGift(Data);
		}
		#endregion
	}
}
