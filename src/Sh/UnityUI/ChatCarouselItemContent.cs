/*
 * Provides the base classes for chat content views. The non-generic base lets ChatCarouselItem
 * call Refresh with any message. The generic base casts that message to its own type, stores it in
 * ChatMessage and then calls the subclass's RefreshContent.
 */
namespace Sh.UnityUI
{
	using Clans;

	using ServerInteraction;

	using UnityEngine;

	using Log = Utils.Log.Logger;

	public abstract class ChatCarouselItemContent : MonoBehaviour
	{
		public abstract void Refresh(Sh.Chat.IChatMessage message);
	}

	[DisallowMultipleComponent]
	public abstract class ChatCarouselItemContent<TChatMessage> : ChatCarouselItemContent
		where TChatMessage : Sh.Chat.IChatMessage
	{
		protected TChatMessage ChatMessage;

		protected abstract void RefreshContent();

		/// <summary>
		/// Read through the session on each access rather than stored.
		/// </summary>
		protected IClanData Clan
		{
			get { return Main.Instance.Session.ClanManager.GetPlayerClanSafe(); }
		}

		/// <summary>
		/// If the cast throws, an error is logged and ChatMessage is set to the type's default,
		/// which is null for reference types; RefreshContent is still called afterwards.
		/// </summary>
		public override void Refresh(Sh.Chat.IChatMessage message)
		{
			TChatMessage cast = default(TChatMessage);
			try
			{
				cast = (TChatMessage)message;
			}
			catch (System.Exception)
			{
				Utils.Log.Logger.Error("ChatMessageViewHelper.InitView wrong parameters ");
			}

			ChatMessage = cast;
			
			RefreshContent();
		}
	}
}
