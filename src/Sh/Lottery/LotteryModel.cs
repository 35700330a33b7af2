/*
 * Holds one lottery for a single throne grade. Spin prices and top-prize ids come from that
 * grade's settings entry, which is found once in the constructor. The prize list is rebuilt from
 * each server state passed to UpdateState. Until UpdateState has run, the prize lists are empty
 * and IsInitialized is false. A grade missing from the settings is logged, and then the lottery
 * gives zero prices and no top prizes.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Lottery
{
	/// <summary>
	/// A lottery for one throne grade: its spin prices from the settings and its prizes from the
	/// server's last state.
	/// </summary>
	public class LotteryModel : ILotteryModel
	{
		private readonly Settings.Lottery _settings;
		private readonly Settings.Lottery.Types.ThroneLotteryPrizes _gradeSettings;
		private readonly List<ILotteryPrize> _prizes = new List<ILotteryPrize>();
		private bool _initialized;

		public LotteryModel(Settings.Lottery settings, int endTime, int throneGrade)
		{
			_settings = settings;
			EndTime = endTime;
			// The first entry whose ThroneGrade matches is used, and any later entry for the same
			// grade is ignored.
			_gradeSettings = settings.ThroneGradePrizesList.FirstOrDefault(item => item.ThroneGrade == throneGrade);
			if (_gradeSettings == null)
			{
				Utils.Log.Logger.Error("LotteryModel no prizes for throne grade " + throneGrade);
			}
		}

		public int EndTime { get; private set; }

		/// <summary>
		/// Prizes in settings order (SortIndex).
		/// </summary>
		public void UpdateState(LotteryStateResponse state)
		{
			_prizes.Clear();
			// Clearing first makes each call replace the list rather than append to it. OrderBy is
			// stable, so prizes with equal SortIndex keep the server's order.
			_prizes.AddRange(state.PrizesList
				.Select(entry => (ILotteryPrize)new LotteryPrizeModel(entry, state.LotteryId))
				.OrderBy(prize => prize.SortIndex));
			_initialized = true;
		}

		public IList<ILotteryPrize> GetPrizes()
		{
			return _prizes;
		}

		public IList<ILotteryPrize> GetTopPrizes()
		{
			if (_gradeSettings == null)
			{
				return new List<ILotteryPrize>();
			}
			return _prizes.Where(prize => _gradeSettings.TopPrizesList.Contains(prize.Id)).ToList();
		}

		public ResourceType GetEventResourceType()
		{
			return _settings.LotteryResource;
		}

		public int GetResourcesSpinPrice()
		{
			return _gradeSettings != null ? _gradeSettings.SpinResourcePrice : 0;
		}

		public int GetDiamondsSpinPrice()
		{
			return _gradeSettings != null ? _gradeSettings.SpinDiamondPrice : 0;
		}

		public bool IsFinished()
		{
			// The lottery counts as finished from EndTime itself: with EndTime 1000, a server time
			// of 1000 already returns true.
			return GameTime.ServerTime >= EndTime;
		}

		public bool IsInitialized()
		{
			return _initialized;
		}
	}
}
