/*
 * News messages for three clan events from the server: an invite, being kicked, and a declined
 * join request. Each builds a ClanData from the notification's clan and passes it to the base
 * class together with the notification. Each can expire by time, takes its lifetime from its own
 * clan setting, and puts the clan's name from GetClanData into its localized text.
 */
using Sh.Clans;
using Sh.ServerInteraction;

namespace Sh.News
{
	/// <summary>
	/// A clan invited the player; the invite lasts as long as the clan settings say.
	/// </summary>
	public class InviteToClanNewsMessage : BaseClanNewsMessage
	{
		private readonly InviteToClanNotification _data;

		/// <summary>
		/// The ClanData is built from data.Clan before the constructor body runs, so a null data
		/// throws here.
		/// </summary>
		public InviteToClanNewsMessage(Notification notification, InviteToClanNotification data) : base(notification, new ClanData(data.Clan))
		{
			_data = data;
		}

		/// <summary>
		/// The member who sent the invite, or null.
		/// </summary>
		public Character GetCharacter()
		{
			// HasCharacter is checked so that an invite without a sender yields null rather than
			// whatever Character holds when it is unset.
			return _data.HasCharacter ? _data.Character : null;
		}

		public override bool CanExpireByTime { get { return true; } }

		protected override int GetTimeToLive()
		{
			return DataHelper.Clans.InviteToClanTimeToLive;
		}

		public override string LocalizedHeader { get { return Localization.Get("LID.News.Clan.Invite.Header"); } }
		public override string LocalizedText { get { return Localization.Get("LID.News.Clan.Invite.Text$1", GetClanData().Name); } }
	}

	/// <summary>
	/// The player was removed from the clan.
	/// </summary>
	public class KickedFromClanNewsMessage : BaseClanNewsMessage
	{
		private readonly KickedFromClanNotification _data;

		public KickedFromClanNewsMessage(Notification notification, KickedFromClanNotification data) : base(notification, new ClanData(data.Clan))
		{
			_data = data;
		}

		public Character GetCharacter()
		{
			// Unlike the invite message, this makes no HasCharacter check and returns the
			// notification's Character as it is.
			return _data.Character;
		}

		public override bool CanExpireByTime { get { return true; } }

		protected override int GetTimeToLive()
		{
			return DataHelper.Clans.KickFromClanNotificationTimeToLive;
		}

		public override string LocalizedHeader { get { return Localization.Get("LID.News.Clan.Kicked.Header"); } }
		public override string LocalizedText { get { return Localization.Get("LID.News.Clan.Kicked.Text$1", GetClanData().Name); } }
	}

	/// <summary>
	/// A clan declined the player's request to join.
	/// </summary>
	public class JoinToClanRequestCancelledNewsMessage : BaseClanNewsMessage
	{
		/// <summary>
		/// The notification data is used only to build the ClanData, and nothing else from it is
		/// kept.
		/// </summary>
		public JoinToClanRequestCancelledNewsMessage(Notification notification, JoinClanRequestDeclinedNotification data) : base(notification, new ClanData(data.Clan))
		{
		}

		public override bool CanExpireByTime { get { return true; } }

		protected override int GetTimeToLive()
		{
			return DataHelper.Clans.JoinDeclinedNotificationTimeToLive;
		}

		public override string LocalizedHeader { get { return Localization.Get("LID.News.Clan.JoinDeclined.Header"); } }
		public override string LocalizedText { get { return Localization.Get("LID.News.Clan.JoinDeclined.Text$1", GetClanData().Name); } }
	}
}
