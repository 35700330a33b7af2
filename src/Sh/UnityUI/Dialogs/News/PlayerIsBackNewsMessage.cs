/*
 * Shows a welcome-back notification as a news message. The header, text and image come from the
 * settings of the notification's player-back group, and the rewards come from the notification
 * data. Whether the message was read is saved for each account under a key built from the
 * notification id. Collecting the rewards grants them, applies the notification command and
 * deletes that key.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.News
{
	/// <summary>
	/// "Welcome back" letter for a player who returns after a long absence: the texts of the
	/// notification's player-back group, and its rewards, given when collected.
	/// </summary>
	public class PlayerIsBackNewsMessage : AdvancedRewardsNewsMessage
	{
		private readonly NewsMessage _displaySettings;
		private readonly PlayerBackNotification _data;

		public PlayerIsBackNewsMessage(Notification notification, PlayerBackNotification data) : base(notification)
		{
			_data = data;
			_displaySettings = DataHelper.GetPlayerBackGroupSettings(data.GroupId);
			RewardWasClaimed = false;
			// WasRead is restored from account storage and is false when no key was saved.
			// RewardWasClaimed is set to false every time the object is built.
			WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
		}

		public override string LocalizedHeader { get { return Localization.Get(_displaySettings.Title); } }

		public override string LocalizedText { get { return Localization.Get(_displaySettings.Description); } }

		public override string Image { get { return _displaySettings.Image; } }

		public override IList<Reward> Rewards { get { return _data.RewardsList; } }

		public override void SetWasRead()
		{
			if (!WasRead)
			{
				SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
			}
			WasRead = true;
		}

		public override void CollectRewards()
		{
			// A second call on the same object does nothing, so the rewards are granted at most
			// once per instance.
			if (RewardWasClaimed)
			{
				return;
			}
			RewardsManager.GiveWithoutCheck(Rewards);
			NotificationCommand.Apply(GetNotificationId());
			RewardWasClaimed = true;
			// After the claim, the saved read flag for this notification is removed from account
			// storage.
			SharedData.AccountDependent.Delete(WasReadSharedDataKey);
		}

		private string WasReadSharedDataKey
		{
			// For example, a notification id of 42 gives the key
			// "PlayerIsBackNewsMessage.WasRead_42".
			get { return "PlayerIsBackNewsMessage.WasRead_" + GetNotificationId(); }
		}
	}
}
