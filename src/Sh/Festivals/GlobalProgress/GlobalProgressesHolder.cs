/*
 * Keeps one live manager per global progress id for the festivals running in the session, built
 * from the settings when a festival content starts and dropped when it ends. Server states reach a
 * manager only while its content is running, and states for other ids are ignored. Each manager
 * sorts its rewards by required progress and hands itself to every reward entry. An entry reads
 * the current value through that back reference and keeps its own collected flag. Collected flags
 * and the current value change only through SetState, or locally when a collect request is sent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Festivals.GlobalProgress
{
	/// <summary>
	/// The festivals' global progresses (all players filling one bar for rewards), fed by their
	/// festival content. One holder serves every global progress content of the session.
	/// </summary>
	public class GlobalProgressesHolder : IFestivalContentProvider
	{
		/// <summary>
		/// Keyed by the progress id from the content's extension. A second content with the same id
		/// replaces the earlier manager instead of adding one.
		/// </summary>
		private readonly Dictionary<int, FestivalGlobalProgressManager> _progresses = new Dictionary<int, FestivalGlobalProgressManager>();

		/// <summary>
		/// Null while no festival runs this progress.
		/// </summary>
		public IFestivalGlobalProgressManager GetProgress(int progressId)
		{
			FestivalGlobalProgressManager progress;
			return _progresses.TryGetValue(progressId, out progress) ? progress : null;
		}

		private static int GetProgressId(FestivalContent content)
		{
			return content.GetExtension(GlobalProgressFestivalContent.Ext).FestivalGlobalProgressId;
		}

		public void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime)
		{
			var id = GetProgressId(festivalContent);
			_progresses[id] = new FestivalGlobalProgressManager(DataHelper.Festivals.GetGlobalProgressSettings(id), festivalId);
		}

		public void SwitchOffByTime(FestivalContent data, int festivalId)
		{
		}

		public void EndFestivalContent(FestivalContent festivalContent, int festivalId)
		{
			// Removing an id that is not present does nothing, so ending a content twice is
			// harmless.
			_progresses.Remove(GetProgressId(festivalContent));
		}

		public void UpdateGameTime()
		{
		}

		public bool ContentApplicableFor(FestivalContentState state)
		{
			// A state must be of the global progress type and also carry the progress extension,
			// so UpdateFromState can rely on a non-null extension.
			return state.Type == FestivalContentType.GLOBAL_PROGRESS && state.GetExtension(FestivalGlobalProgressState.Ext) != null;
		}

		public void UpdateFromState(FestivalContentState state, FestivalContent data, int festivalId)
		{
			FestivalGlobalProgressManager progress;
			// A state for a progress whose content has not started, or has already ended, is
			// dropped.
			if (_progresses.TryGetValue(GetProgressId(data), out progress))
			{
				progress.SetState(state.GetExtension(FestivalGlobalProgressState.Ext));
			}
		}

		public void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId)
		{
		}

		public void AfterFestivalInited(FestivalContent festivalContent, IFestivalContentBinderContext context)
		{
		}

		public void Dispose()
		{
			_progresses.Clear();
		}
	}

	/// <summary>
	/// One global progress: its value as the server last sent it and its rewards by progress.
	/// </summary>
	public class FestivalGlobalProgressManager : IFestivalGlobalProgressManager
	{
		private readonly FestivalGlobalProgress _settings;
		private readonly ReadOnlyCollection<IFestivalGlobalProgressReward> _rewards;
		private long _currentValue;
		private long _maxValue;

		public FestivalGlobalProgressManager(FestivalGlobalProgress settings, int festivalId)
		{
			_settings = settings;
			// Sorting ascending by ProgressValue lets GetMaxValue take the last entry as the
			// largest threshold. Entries get this manager so that their unlock check reads the
			// live current value.
			_rewards = settings.RewardsList
				.OrderBy(reward => reward.ProgressValue)
				.Select(reward => (IFestivalGlobalProgressReward)new FestivalGlobalProgressRewardEntry(this, reward, festivalId))
				.ToList().AsReadOnly();
		}

		public void SetState(FestivalGlobalProgressState state)
		{
			_currentValue = state.CurrentValue;
			_maxValue = state.MaxValue;
			// Any reward id missing from the server's collected list is marked not collected. This
			// also undoes a local collect the server did not confirm.
			var collected = new HashSet<int>(state.CollectedRewardsList.Select(reward => reward.RewardId));
			// Casting back to the concrete entry type is possible because the constructor only
			// ever builds FestivalGlobalProgressRewardEntry objects.
			foreach (FestivalGlobalProgressRewardEntry reward in _rewards)
			{
				reward.SetCollected(collected.Contains(reward.Id));
			}
		}

		public long GetMaxValue()
		{
			// A positive server maximum wins. Otherwise the highest reward threshold is used:
			// rewards at 100, 250 and 500 give 500. With no rewards and no maximum the result is
			// 0.
			return _maxValue > 0 ? _maxValue : (_rewards.Count > 0 ? _rewards[_rewards.Count - 1].GetRequiredProgress() : 0);
		}

		public long GetCurrentValue()
		{
			return _currentValue;
		}

		public ReadOnlyCollection<IFestivalGlobalProgressReward> GetAllSortedRewards()
		{
			return _rewards;
		}

		public ResourceType GetMainResourceType()
		{
			return _settings.MainResourceType;
		}
	}

	/// <summary>
	/// A reward of a global progress: collectable once the bar reaches it; its content depends on
	/// the player's throne grade.
	/// </summary>
	public class FestivalGlobalProgressRewardEntry : IFestivalGlobalProgressReward
	{
		private readonly FestivalGlobalProgressManager _progress;
		private readonly FestivalGlobalProgressReward _settings;
		private readonly int _festivalId;
		private bool _collected;

		public FestivalGlobalProgressRewardEntry(FestivalGlobalProgressManager progress, FestivalGlobalProgressReward settings, int festivalId)
		{
			_progress = progress;
			_settings = settings;
			_festivalId = festivalId;
		}

		public event Action CollectedStateChanged;

		public int Id { get { return _settings.Id; } }

		public long GetRequiredProgress()
		{
			return _settings.ProgressValue;
		}

		public bool IsUnlockedByProgress()
		{
			return _progress.GetCurrentValue() >= _settings.ProgressValue;
		}

		public bool IsCollected()
		{
			return _collected;
		}

		internal void SetCollected(bool collected)
		{
			// The event fires only on a real change, so repeated states with the same flag do not
			// notify listeners.
			if (_collected == collected)
			{
				return;
			}
			_collected = collected;
			if (CollectedStateChanged != null)
			{
				CollectedStateChanged();
			}
		}

		public void TryCollect()
		{
			// Nothing is sent for a reward already collected or one the bar has not reached.
			if (_collected || !IsUnlockedByProgress())
			{
				return;
			}
			ServerConnector.Instance.Send(new ExtendedGameRequest<CollectGlobalFestivalProgressReward>(
				BaseRequest.Types.Type.COLLECT_GLOBAL_FESTIVAL_PROGRESS_REWARD, CollectGlobalFestivalProgressReward.Cmd,
				new CollectGlobalFestivalProgressReward(_festivalId, _settings.Id)));
			// Marked collected right after sending, without waiting for a reply. The next SetState
			// can still reset the flag.
			SetCollected(true);
		}

		/// <summary>
		/// The reward for the highest throne grade the player has reached.
		/// </summary>
		public Reward GetRewardForDisplay()
		{
			// For example, entries for grades 1, 5 and 10 with a throne grade of 7 give the grade
			// 5 entry. A throne grade below every entry gives null.
			var throne = Main.Instance.Session.Owner.ThroneRoomGrade;
			var byThrone = _settings.RewardsPerThroneGradeList
				.Where(item => item.ThroneGrade <= throne)
				.OrderByDescending(item => item.ThroneGrade)
				.FirstOrDefault();
			return byThrone != null ? byThrone.Reward : null;
		}
	}
}
