using System;
using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI.Dialogs.News.CustomNews;

namespace Sh.UnityUI.Dialogs.News
{
	/// <summary>
	/// A client-side news letter from the settings (LongNews): a title and a list of news entries,
	/// shown from Start until Finish. It carries no rewards; the read flag is kept per letter id.
	/// </summary>
	public class LongNewsMessage : CustomNewsMessage
	{
		private readonly LongNews _data;

		public LongNewsMessage(LongNews data)
		{
			_data = data;
			WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
		}

		public int Id { get { return _data.Id; } }

		public IList<Sh.Settings.News> GetNewsList()
		{
			return _data.NewsList;
		}

		public override string LocalizedHeader { get { return Localization.Get(_data.Title); } }

		public override string LocalizedText { get { return string.Empty; } }

		public override IList<Reward> Rewards { get { return new List<Reward>(); } }

		public override string Image { get { return "newsMailLibrary"; } }

		public override int ReceptionTime { get { return _data.Start; } }

		public override bool CanExpireByTime { get { return _data.Finish > 0; } }

		/// <summary>
		/// A letter without a finish time never expires.
		/// </summary>
		public override bool IsExpired()
		{
			return _data.Finish > 0 && GameTime.ServerTime >= _data.Finish;
		}

		public override int GetLeftTimeToExpire()
		{
			return _data.Finish > 0 ? Math.Max(0, _data.Finish - GameTime.ServerTime) : 0;
		}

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
		}

		public override Type GetMessageType()
		{
			return typeof(LongNewsMessageContent);
		}

		private string WasReadSharedDataKey
		{
			get { return "LongNewsMessage.WasRead_" + _data.Id; }
		}
	}
}
