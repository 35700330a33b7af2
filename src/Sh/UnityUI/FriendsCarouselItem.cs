/*
 * Fills one friend card in a friends carousel from a SocialFriend record, setting place, name,
 * level, rating, portrait, clan emblem and a gift state that is one of self, sent or sending, or
 * sendable. Init sets every view and retains the portrait collection for the friend's account
 * type. Clear releases that collection, drops a pending photo callback and stops the send-state
 * poll, and OnDestroy calls Clear. While a gift is still sending, a coroutine polls the gifts
 * manager and shows the send button again once the friend is neither sent to nor being sent to.
 * Clicks go to the owning carousel or open a character tooltip.
 */
using System;
using System.Collections;
using Scripts.UnityUI.Dialogs.Clans;
using Sh;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class FriendsCarouselItem : CarouselItem<FindFriendsResponse.Types.SocialFriend>
	{
		[SerializeField] private RatingPlace _characterPlace;
		[SerializeField] private Text        _characterLevel;
		[SerializeField] private Text        _characterRating;
		[SerializeField] private Text        _characterName;
		[SerializeField] private RectTransform _infoRect;
		[SerializeField] private RawImage    _photo;
		[SerializeField] private Texture     _photoDefault;
		[SerializeField] private Image       _back;
		[SerializeField] private Image       _backName;
		[SerializeField] private Outline     _sentButtonTextOutline;
		
		[Header("Clan")]
		[SerializeField] RectTransform _clanEmblemContainer;
		[SerializeField] ClanEmblemView _emblemPrefab;
		[SerializeField] private Text _clanName;
		
		[Header("Platform")]
		[SerializeField] private Image _platformIcon;
		[SerializeField] private Sprite _steamSprite;
		[SerializeField] private Sprite _facebookSprite;

		[Header("Send")]
		[SerializeField] GameObject _sendButton;
		[SerializeField] GameObject _sentBlock;
		[SerializeField] GameObject _sentBlockThrobber;
		[SerializeField] GameObject _sentBlockIcon;
		[SerializeField] GameObject _selfBlock;
		
		/// <summary>
		/// Created from _emblemPrefab on the first RefreshClanInfo and reused by later Init calls,
		/// so a re-initialised card keeps a single emblem.
		/// </summary>
		ClanEmblemView _clanEmblem;

		/// <summary>
		/// Not serialized, so the owning carousel must set it before OnSendClick runs.
		/// </summary>
		[NonSerialized] public FriendsCarousel friendsCarousel;
		
		private FindFriendsResponse.Types.SocialFriend _data;
		public override FindFriendsResponse.Types.SocialFriend Data
		{
			get { return _data; }
			protected set { _data = value; }
		}
		
		/// <summary>
		/// Non-null only while a photo load is outstanding, which tells Clear whether there is
		/// anything to unsubscribe.
		/// </summary>
		private Action<Texture2D> _onPhotoLoadedCallback;
		/// <summary>
		/// Non-null only while the send-state poll runs, so Clear knows to stop it.
		/// </summary>
		private IEnumerator _checkSendStateCoroutine;

		public override void Init(FindFriendsResponse.Types.SocialFriend data)
		{
			Data = data;

			var place = Main.Instance.Session.FriendsManager.GetPlace(Data.FriendInfo.Character.Id);
			// The player's own card is found by comparing the character id with Game.Id, and its
			// place view uses InitForSelf.
			if (data.FriendInfo.Character.Id == Game.Id) _characterPlace.InitForSelf(place);
			else _characterPlace.Init(place);
			
			_characterName.text     = data.FriendInfo.Character.Name;
			_characterLevel.text    = data.FriendInfo.Character.Level.ToString();
			_characterRating.text   = data.FriendInfo.Character.Rating.ToString();

			var giftsManager = Main.Instance.Session.GiftsManager;
			// The three branches are exclusive: the own card shows only the self block, a friend
			// with a gift sent or in flight shows the sent block, and anyone else gets the send
			// button. The self branch uses its own background colour pair, and the other two share
			// a second pair.
			if (data.FriendInfo.Character.Id == Game.Id)
			{
				_sendButton.SetActive(false);
				_sentBlock.SetActive(false);
				_selfBlock.SetActive(true);
				_back.color = new Color32(164, 198, 77, 255);
				_backName.color = new Color32(208, 229, 127, 255);
			}
			else if (giftsManager.IsGiftSentOrSendingTo(data.FriendInfo.Character.Id))
			{
				_sendButton.SetActive(false);
				_sentBlock.SetActive(true);
				_selfBlock.SetActive(false);
				_back.color = new Color32(149, 230, 234, 255);
				_backName.color = new Color32(186, 244, 246, 255);

				// While sending, a throbber replaces the sent icon and the poll watches for the
				// state to change.
				var isSending = giftsManager.IsGiftSendingTo(data.FriendInfo.Character.Id);
				if (isSending)
				{
					_checkSendStateCoroutine = CheckSendState();
					StartCoroutine(_checkSendStateCoroutine);
				}
				
				_sentBlockThrobber.SetActive(isSending);
				_sentBlockIcon.SetActive(!isSending);
			}
			else
			{
				_sendButton.SetActive(true);
				_selfBlock.SetActive(false);
				_sentBlock.SetActive(false);
				// At the send limit the button stays visible but is desaturated and its text
				// outline is dimmed.
				Desaturation.SetDesaturated(_sendButton, giftsManager.GiftSendLimitReached);
				_sentButtonTextOutline.effectColor = giftsManager.GiftSendLimitReached ? new Color32(0, 0, 0, 128) : new Color32(83, 132, 136, 190);
				_back.color = new Color32(149, 230, 234, 255);
				_backName.color = new Color32(186, 244, 246, 255);
			}
			// Hides the info area when the tooltip would have no buttons, the same test that makes
			// OnInfoClick return early.
			_infoRect.gameObject.SetActive(CreateTooltipContext().HasButtons());

			// The callback is stored before loading so that Clear can unsubscribe it if the card
			// is cleared before the photo arrives.
			_onPhotoLoadedCallback = OnPhotoLoaded;	
			var collection = PortraitsCollectionBase.Get(Data.AccountType);
			if (collection != null) 
			{
				collection.Retain();	// коллекция будет кешироваться
				var photo = collection.LoadPhoto(data.Account, _onPhotoLoadedCallback);
				// A non-null result means the photo was ready at once, so the callback is dropped
				// and Clear will not unsubscribe a finished load. Otherwise the default texture
				// shows until OnPhotoLoaded runs.
				if (photo != null) _onPhotoLoadedCallback = null;
				_photo.texture = photo == null ? _photoDefault : photo;
			}

			RefreshClanInfo();
		}

		/// <summary>
		/// The first check comes only after one 2-second wait, so the card stays in the sent state
		/// for at least 2 seconds.
		/// </summary>
		private IEnumerator CheckSendState()
		{
			do
			{
				yield return new WaitForSeconds(2f);
			} while (Main.Instance.Session.GiftsManager.IsGiftSentOrSendingTo(Data.FriendInfo.Character.Id));
			
			_sendButton.SetActive(true);
			_selfBlock.SetActive(false);
			_sentBlock.SetActive(false);
		}
		
		private void RefreshClanInfo()
		{
			if (_clanEmblem == null)
			{
				_clanEmblem = Instantiate(_emblemPrefab);
				_clanEmblem.transform.SetParent(_clanEmblemContainer, false);
			}
			
			var inClan = Data.FriendInfo.HasClanInfo;

			if (inClan) 
			{
				// A clan member gets the clan standard drawn in white, and a player without a clan
				// gets the localized empty-clan name and a grey empty emblem.
				_clanEmblem.Init(Data.FriendInfo.ClanInfo.Standard, "#FFFFFF");

				_clanName.text = Data.FriendInfo.ClanInfo.Name;
			}
			else
			{
				_clanName.text = Localization.Get("LID.Clans.EmptyClan");
				_clanEmblem.InitEmpty("#d8d8d8");
			}
		}

		/// <summary>
		/// Undoes Init. It releases the collection Init retained, after unsubscribing a
		/// still-pending callback, and stops the poll. Data must already be set, because its
		/// account type picks the collection.
		/// </summary>
		public override void Clear()
		{
			var collection = PortraitsCollectionBase.Get(Data.AccountType);
			if (collection != null)
			{
				if (_onPhotoLoadedCallback != null)
				{
					collection.UnsubscribeFromLoadPhoto(_onPhotoLoadedCallback);
					_onPhotoLoadedCallback = null;
				}

				collection.Release();
			}
				
			if (_checkSendStateCoroutine != null) 
			{
				StopCoroutine(_checkSendStateCoroutine);
				_checkSendStateCoroutine = null;
			}
		}

		void OnDestroy()
		{
			Clear();
		}

		private void OnPhotoLoaded(Texture2D texture)
		{
			// Clearing the field marks the load as done so Clear skips unsubscribing, and a null
			// texture leaves the default photo in place.
			_onPhotoLoadedCallback = null;
			if (texture != null) _photo.texture = texture;
		}
		
		#region [ UI ]
		
		public void OnSendClick()
		{
			friendsCarousel.OnSendClick(Data);
		}

		public void OnInfoClick()
		{
			var context = CreateTooltipContext();
			if (!context.HasButtons())
				return;
			
			// The tooltip opens at the info area's position, inside the nearest parent GuiBase.
			var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _infoRect.position);
			tooltip.Init(context);
		}
		
		private CharacterTooltipContext CreateTooltipContext()
		{
			var context = CharacterTooltipContext.CreateDefault(Data.FriendInfo.Character);
			// Going back reopens the rating and friends dialog and restores its last state.
			context.SetBackAction(OnBackToRating);
			return context;
		}

		private void OnBackToRating()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<RatingAndFriendsDialog>();
			dialog.RestoreLastState();
		}
		
		#endregion
	}
}
