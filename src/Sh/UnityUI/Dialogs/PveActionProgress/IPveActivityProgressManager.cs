/*
 * Drives the PvE activity progress UI as a time-dependent behaviour: remaining and refresh times,
 * point availability with no-points texts, title, description, completed and total counts, reward
 * icon, info and action icon, a refresh callback, zone selection, icon click and tooltip, final
 * reward, and reward extraction by a unique flag.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.PveActionProgress
{
	public interface IPveActivityProgressManager : ITimeDependentBehaviour
	{
		int GetLeftTime();
		bool HasPoints();
		int GetNextRefreshLeftTime();
		string GetNoPointsMessage();
		string GetNoPointsTimerLID();
		string GetLeftTimeText();
		string GetTitle();
		string GetDescription();

		string GetCompletedCountText();

		int GetTotalPointsCount();
		int GetCompletedPointsCount();

		bool HasRewardIcon();
		Sprite GetRewardIcon();

		void ShowFirstAvailablePoint();
		string GetInfoText();

		string GetActionIcon();

		void SetRefreshAction(System.Action callback);
		void SetSelectedZoneId(int value);

		void SetPveActivityIcon(PveActivityIcon icon);

		bool ActivityEnabled();

		void Destroy();

		void OnIconClick();
		bool HasTooltip();

		bool NeedShowPveIcon();
		void ShowFinalReward();

		IList<Sh.Settings.VisualReward> ExtractRewards(bool unique);
	}
}
