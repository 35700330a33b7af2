using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.News.CustomNews;

namespace Sh.UnityUI.Dialogs.News
{
	/// <summary>
	/// A present shown as a news letter: who sent it (a sender id of 0 or below is the game itself,
	/// whose name is a localization id) and the rewards it holds. Claiming runs the given action
	/// once; the read flag is kept per present id.
	/// </summary>
	public class PresentNewsMessage : CustomNewsMessage
	{
		private readonly int _presentId;
		private readonly CharacterWithClanInfo _sender;
		private readonly IList<Reward> _rewards;
		private readonly string _headerLid;
		private readonly string _textLid;
		private readonly int _receptionTime;
		private readonly Action<PresentNewsMessage> _claim;

		public PresentNewsMessage(int presentId, CharacterWithClanInfo sender, IList<Reward> rewards, string headerLid, string textLid,
			int receptionTime, Action<PresentNewsMessage> claim)
		{
			_presentId = presentId;
			_sender = sender;
			_rewards = rewards ?? new List<Reward>();
			_headerLid = headerLid;
			_textLid = textLid;
			_receptionTime = receptionTime;
			_claim = claim;
			WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
		}

		public int PresentId { get { return _presentId; } }

		public CharacterWithClanInfo GetSender()
		{
			return _sender;
		}

		public override string LocalizedHeader { get { return string.IsNullOrEmpty(_headerLid) ? string.Empty : Localization.Get(_headerLid); } }

		public override string LocalizedText { get { return string.IsNullOrEmpty(_textLid) ? string.Empty : Localization.Get(_textLid); } }

		public override IList<Reward> Rewards { get { return _rewards; } }

		public override string Image { get { return "newsMailPresent"; } }

		public override int ReceptionTime { get { return _receptionTime; } }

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
			if (RewardWasClaimed)
			{
				return;
			}
			RewardWasClaimed = true;
			if (_claim != null)
			{
				_claim(this);
			}
		}

		public override Type GetMessageType()
		{
			return typeof(PresentNewsMessageContent);
		}

		private string WasReadSharedDataKey
		{
			get { return "PresentNewsMessage.WasRead_" + _presentId; }
		}
	}
}
