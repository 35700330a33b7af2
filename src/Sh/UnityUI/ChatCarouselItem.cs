/*
 * Shows one chat message in a carousel by switching between content views, one for each kind of
 * message. Init stores the message, renames the GameObject and calls UpdateActiveContent.
 * UpdateActiveContent asks the message for its view type, reuses a cached view of that exact type
 * or instantiates the matching prefab under the content holder, and then refreshes that view with
 * the message. Views are created on demand and kept, so one item can show many message kinds over
 * its lifetime while only one view is active at a time.
 */
namespace Sh.UnityUI
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using UnityEngine;

	using Log = Utils.Log.Logger;

	[DisallowMultipleComponent]
	public class ChatCarouselItem : CarouselItem<Chat.IChatMessage>
	{
		/// <summary>
		/// Instantiated views, at most one per concrete type, because GetOrCreateContent checks
		/// here before instantiating; entries are never removed, only deactivated.
		/// </summary>
		private readonly List<ChatCarouselItemContent> _contentCache = new List<ChatCarouselItemContent>();
		
		[SerializeField]
		private RectTransform _contentHolder;
		[SerializeField]
		private ChatCarouselItemContents _contentItemPrefabs;
		/// <summary>
		/// Null until the first Init, so the first UpdateActiveContent has nothing to hide.
		/// </summary>
		private ChatCarouselItemContent _currentContent;

		/// <summary>
		/// Prefab references assigned in the Inspector, one field per content view type.
		/// </summary>
		[Serializable]
		private class ChatCarouselItemContents
		{
			public ChatCarouselItemContentClanDonateRequest ClanDonateRequest;
			public ChatCarouselItemContentClanDuelAccepted ClanDuelAccepted;
			public ChatCarouselItemContentClanDuelInitiate ClanDuelInitiate;
			public ChatCarouselItemContentClanDuelResult ClanDuelResult;
			public ChatCarouselItemContentClanMessageMultiuse ClanMessageMultiuse;
			public ChatCarouselItemContentEquipmentMessage EquipmentMessage;
			public ChatCarouselItemContentJoinRequest JoinRequest;
			public ChatCarouselItemContentReplayMessage ReplayMessage;
			public ChatCarouselItemContentSimpleMessage SimpleMessage;
			public ChatCarouselItemContentSystemMessage SystemMessage;
			public ChatCarouselItemContentTourneyWinMessage TourneyWinMessage;
			public ChatCarouselItemContentWarningMessage WarningMessage;
			public ChatCarouselItemContentWelcomeMessage WelcomeMessage;
			public ChatCarouselItemContentClanWarSearchStarted ClanWarSearchStarted;
			public ChatCarouselItemContentClanChestRewardMessage ClanReward;
			public ChatCarouselItemContentEquipmentViewMessage EquipmentViewMessage;
			public ChatCarouselItemContentResourceMessage ResourceMessage;
			public ChatCarouselItemContentGemstoneMessage GemstoneMessage;
			public ChatCarouselItemContentCraftPieceMessage CraftPieceMessage;
			public ChatCarouselItemContentClanGift ClanGiftMessage;
			public ChatCarouselItemContentRuneMessage RuneMessage;
			public ChatCarouselItemContentClanCoopInitiate ClanCoopInitiateMessage;
			public ChatCarouselItemContentCoopInviteFromFriend CoopInviteFromFriend;
			
			/// <summary>
			/// Not serialized; GetList builds it on the first call and returns the same list
			/// afterwards.
			/// </summary>
			private List<ChatCarouselItemContent> _contentPrefabs;

			public List<ChatCarouselItemContent> GetList()
			{
				if (_contentPrefabs == null)
				{
					_contentPrefabs = new List<ChatCarouselItemContent>
					                  {
						                  SimpleMessage,
						                  ClanDonateRequest,
						                  ClanDuelAccepted,
						                  ClanDuelInitiate,
						                  ClanDuelResult,
						                  ClanMessageMultiuse,
						                  EquipmentMessage,
						                  JoinRequest,
						                  ReplayMessage,
						                  SystemMessage,
						                  TourneyWinMessage,
						                  WarningMessage,
						                  WelcomeMessage,
						                  ClanWarSearchStarted,
						                  ClanReward,
						                  EquipmentViewMessage,
						                  ResourceMessage,
						                  GemstoneMessage,
						                  CraftPieceMessage,
						                  ClanGiftMessage,
						                  RuneMessage,
						                  ClanCoopInitiateMessage,
						                  CoopInviteFromFriend
					                  };
				}
				return _contentPrefabs;
			}
		}

		public override Chat.IChatMessage Data
		{
			get;
			protected set;
		}

		/// <summary>
		/// Matching uses exact runtime type equality, so a subclass of viewType does not match. If
		/// no prefab has that type, First throws InvalidOperationException. SetParent with false
		/// keeps the prefab's local layout values instead of its world position.
		/// </summary>
		private ChatCarouselItemContent GetOrCreateContent(Type viewType)
		{
			var cachedItem = _contentCache.FirstOrDefault(itemContent => viewType == itemContent.GetType());
			if (cachedItem != null)
			{
				return cachedItem;
			}

			var prefabItem = _contentItemPrefabs.GetList().First(element => viewType == element.GetType());
			
			var instance = (ChatCarouselItemContent) Instantiate(prefabItem);
			instance.transform.SetParent(_contentHolder, false);
			_contentCache.Add(instance);
			return instance;
		}
		
		/// <summary>
		/// The old view is hidden before the lookup. When the new message has the same view type,
		/// the lookup returns that same instance, and the SetActive(true) that follows switches it
		/// back on.
		/// </summary>
		private void UpdateActiveContent()
		{
			if (_currentContent != null)
			{
				_currentContent.gameObject.SetActive(false);
			}

			_currentContent = GetOrCreateContent(Data.GetViewType());
			_currentContent.gameObject.SetActive(true);
			_currentContent.Refresh(Data);
		}

		/// <summary>
		/// Data must be assigned first because both the name and UpdateActiveContent read it. For
		/// example, a message of type Foo with id 42 names the object "ChatMessageFoo_42".
		/// </summary>
		public override void Init(Chat.IChatMessage data)
		{
			Data = data;

			name = string.Format("ChatMessage{0}_{1}", Data.GetType().Name, Data.GetId());

			UpdateActiveContent();
		}

		/// <summary>
		/// Only resets the name; the active view and Data are left as they are.
		/// </summary>
		public override void Clear()
		{
			name = "ChatMessage_unknown";
		}
	}
}
