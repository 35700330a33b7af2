using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.News
{
	/// <summary>
	/// "Welcome back" letter for a player who returns after a long absence. The notification as
	/// this client's proto has it carries no group and no rewards, so the letter shows the texts of
	/// the default player-back group and is applied as soon as it is shown.
	/// </summary>
	public class PlayerIsBackNewsMessage : AdvancedRewardsNewsMessage
	{
		private const int DefaultGroupId = 0;

		private readonly NewsMessage _displaySettings;

		public PlayerIsBackNewsMessage(Notification notification, PlayerBackNotification data) : base(notification)
		{
			_displaySettings = DataHelper.GetPlayerBackGroupSettings(DefaultGroupId);
			RewardWasClaimed = false;
			WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
		}

		public override string LocalizedHeader { get { return Localization.Get(_displaySettings.Title); } }

		public override string LocalizedText { get { return Localization.Get(_displaySettings.Description); } }

		public override string Image { get { return _displaySettings.Image; } }

		public override IList<Reward> Rewards { get { return new List<Reward>(); } }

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
			Apply();
		}

		public override void OnShow()
		{
			base.OnShow();
			Apply();
		}

		private void Apply()
		{
			if (RewardWasClaimed)
			{
				return;
			}
			NotificationCommand.Apply(GetNotificationId());
			RewardWasClaimed = true;
			SharedData.AccountDependent.Delete(WasReadSharedDataKey);
		}

		private string WasReadSharedDataKey
		{
			get { return "PlayerIsBackNewsMessage.WasRead_" + GetNotificationId(); }
		}
	}
}
