/*
 * The three small classes wrap a reward setting or a server proto entry and read values straight
 * from it. ClanResourceManager keeps the latest ClanRewardState, which ProcessState replaces and
 * then raises events for. Values for the current period come from the state's top-level fields,
 * and values for the previous period come from its RewardContent. The chest ladder is always
 * rebuilt from settings sorted by value, so a chest's Index is its place in that order. A give-out
 * sends a command, holds a waiting flag, and on success patches the reward's owner into a new
 * local state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using UnityEngine;

namespace Sh.Clans.ClanResource
{
	/// <summary>
	/// One chest of the clan resource ladder: the clan earns it once it collects the chest's value
	/// in a period.
	/// </summary>
	public class ClanResourceRewardChest
	{
		private readonly ClanResourceRewardSettings.Types.RewardProgress _settings;

		public ClanResourceRewardChest(ClanResourceRewardSettings.Types.RewardProgress settings, int index)
		{
			_settings = settings;
			Index = index;
		}

		public int Index { get; private set; }

		public int GetRequiredClanResources()
		{
			return _settings.Value;
		}

		public string GetNameLid()
		{
			return _settings.View.Name;
		}

		public Sprite GetSprite()
		{
			return Main.Instance.ResourcesManager.Icons.Get(_settings.View.Icon);
		}

		public RewardPack GetRewardPack()
		{
			return _settings.View.RewardPackView;
		}
	}

	/// <summary>
	/// One reward of an earned chest; a member who may distribute rewards gives it to a member.
	/// </summary>
	public class ClanResourceRewardElement
	{
		private readonly ClanRewardContent.Types.SingleReward _data;

		public ClanResourceRewardElement(ClanRewardContent.Types.SingleReward data)
		{
			_data = data;
		}

		public int GetId()
		{
			return _data.Id;
		}

		public Sh.Settings.Reward GetReward()
		{
			return _data.Reward;
		}

		public bool HasOwner()
		{
			return _data.HasOwner;
		}

		public Character GetOwner()
		{
			return _data.HasOwner ? _data.Owner : null;
		}
	}

	/// <summary>
	/// A member who may get a reward of the previous period, with what the member did for the clan.
	/// </summary>
	public class PretenderForClanReward
	{
		private readonly ClanRewardContent.Types.PlayerRewardInfo _data;

		public PretenderForClanReward(ClanRewardContent.Types.PlayerRewardInfo data)
		{
			_data = data;
		}

		public int GetId()
		{
			return _data.Character.Id;
		}

		public Character GetCharacter()
		{
			return _data.Character;
		}

		public int GetDonates()
		{
			return _data.Donations;
		}

		public int GetClanResources()
		{
			return _data.ActivityResource;
		}

		public IClanRole GetClanRole()
		{
			// The role is resolved against the player's own clan, not the clan of the character. A
			// character without clan member data gets the default role.
			IClanDataFull clan = Main.Instance.Session.ClanManager.GetPlayerClanSafe();
			return _data.Character.HasClanMember ? clan.GetRole(_data.Character.ClanMember.ClanMemberRole) : clan.DefaultRole;
		}

		public ClanMemberRewardStatus GetRewardStatus()
		{
			return _data.RewardStatus;
		}

		/// <summary>
		/// Only a member who collected enough resources in the period may get a reward.
		/// </summary>
		public bool CanGiveReward()
		{
			return _data.RewardStatus == ClanMemberRewardStatus.READY_FOR_COLLECT;
		}
	}

	/// <summary>
	/// The clan's resource state of the current period, and the rewards of the previous one, from
	/// the server's clan reward state.
	/// </summary>
	public class ClanResourceManager : IClanResourceManager
	{
		/// <summary>
		/// This key stores the period start time of the previous-period rewards that were last
		/// shown.
		/// </summary>
		private const string ShowRewardsKey = "CLAN_RESOURCE_REWARDS_SHOWN_PERIOD";

		private readonly IClanManager _clanManager;
		private ClanRewardState _state;
		/// <summary>
		/// This flag blocks a second give-out request while one is still pending.
		/// </summary>
		private bool _waitingForGiveRewardResponse;
		/// <summary>
		/// This flag stops AutoUpdateIfNeeded from asking again until a new state arrives through
		/// ProcessState.
		/// </summary>
		private bool _updateRequested;

		public event Action ResourceValueChanged;
		public event Action PeriodChanged;
		public event Action PreviousPeriodRewardGivedOut;
		public event Action WaitingForGiveRewardResponseChanged;

		public ClanResourceManager(IClanManager clanManager)
		{
			_clanManager = clanManager;
		}

		public void ProcessState(ClanRewardState state)
		{
			// The first state always counts as a period change. After that, only a different
			// PeriodStartTime counts.
			bool periodChanged = _state == null || _state.PeriodStartTime != state.PeriodStartTime;
			_state = state;
			// Clearing this flag lets the end of the new period trigger another request.
			_updateRequested = false;
			if (periodChanged)
			{
				PeriodChanged?.Invoke();
			}
			ResourceValueChanged?.Invoke();
		}

		public void Clear()
		{
			_state = null;
			// SetWaiting raises its event, so listeners waiting on a give-out are released when
			// the state is cleared.
			SetWaiting(false);
		}

		public void Dispose()
		{
			Clear();
		}

		/// <summary>
		/// A reward given out (by this player or another) gets its owner at once.
		/// </summary>
		public void RewardWasGivedOut(int rewardId, Character target, int periodStartTime)
		{
			// A give-out for a period other than the previous period held in the state is ignored,
			// for example one reported after the state has moved on.
			if (_state == null || !_state.HasRewardContent || _state.RewardContent.PeriodStartTime != periodStartTime)
			{
				return;
			}
			ClanRewardContent content = _state.RewardContent;
			// The proto objects are rebuilt rather than edited. Only the reward with a matching id
			// gets the target as its owner, and the others are reused.
			var rewards = content.RewardsList
				.Select(reward => reward.Id == rewardId ? new ClanRewardContent.Types.SingleReward(reward.Id, reward.Reward, target) : reward)
				.ToList();
			var newContent = new ClanRewardContent(content.PeriodStartTime, content.CollectedValue, rewards, content.PlayerRewardsInfoList);
			// Every top-level field is carried over, and only the reward content is swapped.
			// PeriodChanged and ResourceValueChanged are not raised here.
			_state = new ClanRewardState(_state.PeriodStartTime, _state.CollectedValue, _state.PeriodFinishTime, _state.PlayerCollectedValue, _state.PlayerRewardStatus, _state.RequiredPlayerThreshold, newContent);
			PreviousPeriodRewardGivedOut?.Invoke();
		}

		private static ReadOnlyCollection<ClanResourceRewardSettings.Types.RewardProgress> Settings
		{
			get { return DataHelper.ClanWars.GetClanResourceRewards(); }
		}

		public int GetCurrentResourceValue()
		{
			return _state != null ? _state.CollectedValue : 0;
		}

		public int GetMaxResourceValue()
		{
			// For example, chests of 100, 300 and 600 give 600. With no chests configured, the
			// result is 0.
			return Settings.Count > 0 ? Settings.Max(chest => chest.Value) : 0;
		}

		/// <summary>
		/// The value of the next chest not yet earned; the top chest's value once all are earned.
		/// </summary>
		public int GetNextRewardResourceValue()
		{
			int current = GetCurrentResourceValue();
			// The comparison is strict: with chests of 100, 300 and 600, a collected value of 300
			// gives 600. A value of 700 finds no chest and falls back to 600.
			var next = Settings.Where(chest => chest.Value > current).OrderBy(chest => chest.Value).FirstOrDefault();
			return next != null ? next.Value : GetMaxResourceValue();
		}

		public int GetCurrentPeriodFinishTime()
		{
			return _state != null ? _state.PeriodFinishTime : 0;
		}

		public bool EarnedMaxRewardInThisPeriod()
		{
			// This is false when no chests are configured, even though both values would then be
			// 0.
			return Settings.Count > 0 && GetCurrentResourceValue() >= GetMaxResourceValue();
		}

		public bool PlayerCanPretendForRewardInNextPeriod()
		{
			return _state != null && _state.PlayerCollectedValue >= _state.RequiredPlayerThreshold;
		}

		public int GetPlayerResourcesEarnedInThisPeriod()
		{
			return _state != null ? _state.PlayerCollectedValue : 0;
		}

		public int GetNeededPlayerResourcesInThisPeriod()
		{
			return _state != null ? _state.RequiredPlayerThreshold : 0;
		}

		public ReadOnlyCollection<ClanResourceRewardChest> GetAllSortedRewards()
		{
			// The index is the position in ascending order of value. For example, settings of 300
			// and 100 give the 100 chest index 0.
			return Settings.OrderBy(chest => chest.Value).Select((chest, index) => new ClanResourceRewardChest(chest, index)).ToList().AsReadOnly();
		}

		public void SaveShowRewardsInLastPeriods()
		{
			if (HasPreviousPeriodReward())
			{
				// The start time saved here is the value IsShowRewardsInLastPeriod compares
				// against. Nothing is saved when the previous period earned no chest.
				SharedData.AccountDependent.SaveInt(ShowRewardsKey, _state.RewardContent.PeriodStartTime);
			}
		}

		public bool IsShowRewardsInLastPeriod()
		{
			// If nothing has been saved yet, the load gives 0.
			return HasPreviousPeriodReward() && SharedData.AccountDependent.LoadInt(ShowRewardsKey, 0) == _state.RewardContent.PeriodStartTime;
		}

		public bool HasPreviousPeriodReward()
		{
			return GetPreviousPeriodReward() != null;
		}

		/// <summary>
		/// The highest chest the clan earned in the previous period, or null.
		/// </summary>
		public ClanResourceRewardChest GetPreviousPeriodReward()
		{
			if (_state == null || !_state.HasRewardContent)
			{
				return null;
			}
			return GetEarnedChest(_state.RewardContent.CollectedValue);
		}

		private ClanResourceRewardChest GetEarnedChest(int collectedValue)
		{
			// This takes the last chest whose value is at or below the collected value. For
			// example, 350 against 100, 300 and 600 gives the 300 chest at index 1, and 50 gives
			// null.
			return GetAllSortedRewards().LastOrDefault(chest => chest.GetRequiredClanResources() <= collectedValue);
		}

		public ReadOnlyCollection<ClanResourceRewardElement> GetPreviousPeriodRewardContents()
		{
			if (_state == null || !_state.HasRewardContent)
			{
				return new List<ClanResourceRewardElement>().AsReadOnly();
			}
			return _state.RewardContent.RewardsList.Select(reward => new ClanResourceRewardElement(reward)).ToList().AsReadOnly();
		}

		public bool HasUndistributedRewardsForPreviousPeriod()
		{
			return GetPreviousPeriodRewardContents().Any(reward => !reward.HasOwner());
		}

		public bool PlayerCanDistributeReward(ClanResourceRewardElement rewardElement)
		{
			// A reward qualifies only if it has no owner yet and the player's role in the clan
			// permits distribution.
			return rewardElement != null && !rewardElement.HasOwner() && _clanManager.IsPlayerInClan() && _clanManager.GetPlayerRole().CanDistributeRewards;
		}

		public void SendRewardToClanMember(int rewardId, int clanMemberId)
		{
			if (_state == null || !_state.HasRewardContent || _waitingForGiveRewardResponse)
			{
				return;
			}
			// The start time is captured before sending, so the callback patches the period of
			// this request. RewardWasGivedOut then drops the patch if the held period no longer
			// matches.
			int periodStartTime = _state.RewardContent.PeriodStartTime;
			SetWaiting(true);
			ClanCommands.GiveoutReward(rewardId, clanMemberId, periodStartTime, result =>
			{
				// The waiting flag clears on every result, failures included.
				SetWaiting(false);
				if (result.Result == ClanOperationResult.Types.Type.SUCCESS)
				{
					// The target is null when the member is not among the pretenders of the held
					// state.
					Character target = GetPretendersForRewards().Where(pretender => pretender.GetId() == clanMemberId).Select(pretender => pretender.GetCharacter()).FirstOrDefault();
					RewardWasGivedOut(rewardId, target, periodStartTime);
				}
			});
		}

		/// <summary>
		/// The index of the highest chest earned in this period, -1 when none.
		/// </summary>
		public int GetEarnedInCurrentPeriodRewardIndex()
		{
			ClanResourceRewardChest chest = GetEarnedChest(GetCurrentResourceValue());
			return chest != null ? chest.Index : -1;
		}

		/// <summary>
		/// Asks for the new state once the current period is over.
		/// </summary>
		public void AutoUpdateIfNeeded()
		{
			// A request is made only after server time reaches the finish time, and only once for
			// each received state.
			if (_state == null || _updateRequested || GameTime.ServerTime < _state.PeriodFinishTime)
			{
				return;
			}
			_updateRequested = true;
			// The response callback does nothing here.
			ClanCommands.RequestClanRewardState(() => { });
		}

		public bool IsWaitingForGiveRewardResponse()
		{
			return _waitingForGiveRewardResponse;
		}

		public ReadOnlyCollection<PretenderForClanReward> GetPretendersForRewards()
		{
			if (_state == null || !_state.HasRewardContent)
			{
				return new List<PretenderForClanReward>().AsReadOnly();
			}
			return _state.RewardContent.PlayerRewardsInfoList.Select(info => new PretenderForClanReward(info)).ToList().AsReadOnly();
		}

		public bool IsPreviousPeriodStartTime(int value)
		{
			return _state != null && _state.HasRewardContent && _state.RewardContent.PeriodStartTime == value;
		}

		private void SetWaiting(bool waiting)
		{
			// The event fires only when the flag actually changes.
			if (_waitingForGiveRewardResponse == waiting)
			{
				return;
			}
			_waitingForGiveRewardResponse = waiting;
			WaitingForGiveRewardResponseChanged?.Invoke();
		}
	}
}
