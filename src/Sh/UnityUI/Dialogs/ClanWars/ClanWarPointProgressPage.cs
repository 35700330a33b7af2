/*
 * Shows a clan war point's progress: a battle view for each battle, a winner or draw view, a
 * warning when the player's clan has no squad here, and the clans waiting for battle. Each Refresh
 * destroys the views built last time and builds them again. CalculateMaxStartTime must run before
 * anything that reads _maxStartTimeBattle or BattlesFinished, which is why Refresh calls it right
 * after getting the clans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Clans;
using Sh.Clans.ClanWars;
using Sh.Clans.ClanWars.MapInfo;
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs.ClanWars.Components;
using UnityEngine;
using UnityEngine.UI;
using Sh.Location.BackToLocationExecution;
using Sh.Location;

namespace Sh.UnityUI.Dialogs.ClanWars
{
	public class ClanWarPointProgressPage : ClanWarPointDialog.ClanWarPointPage
	{
		[SerializeField]
		private RectTransform _battlesContainer;

		[SerializeField]
		private Text _waitingClansLabel;

		[SerializeField]
		private ClanWarPointWinnerView _winnerView;

		[SerializeField]
		private ClanWarBattleInProcessView _battleInProcessView;

		[SerializeField]
		private ClanWarBattleReplayView _battleReplayView;

		[SerializeField]
		private RectTransform _waitingParticipants;

		[SerializeField]
		private ClanWarClanWaintingForBattle _waitingPrefab;

		[SerializeField]
		private Text _onlyOneClanLabel;

		[SerializeField]
		private RectTransform _withoutOurSquads;

		[SerializeField]
		private RectTransform _bottomGradient;

		[SerializeField]
		private RectTransform _drawView;

		[SerializeField]
		private Text _withoutOurSquadLabel;

		private ClanWarPointInfo _point;

		private ClanWarMapInfo _map;

		/// <summary>
		/// Start time of the latest battle at the point; it decides which battle gets the live view
		/// and when the battles count as finished.
		/// </summary>
		private int _maxStartTimeBattle;

		public override void Init(ClanWarPointInfo currentPoint, ClanWarMapManager manager)
		{
			_point = currentPoint;
			_map = currentPoint.MapInfo;
		}

		public override void Refresh()
		{
			ClearContent();
			IList<IClanData> list = _point.GetClans();
			CalculateMaxStartTime();
			InitBattlesResult();
			InitOurSquadWarning(list);
			InitBattles(list);
			InitWaiting();
		}

		/// <summary>
		/// Once battles are finished, a point without a winner shows the draw view, and a point
		/// with a winner gets a winner view added to the battle container.
		/// </summary>
		private void InitBattlesResult()
		{
			ClanWarPointBattleState battleState = _point.BattleState;
			if (battleState != null && BattlesFinished)
			{
				_drawView.gameObject.SetActive(!battleState.HasWinner);
				if (battleState.HasWinner)
				{
					AddWinnerView();
				}
			}
		}

		/// <summary>
		/// The warning appears only when more than one clan is at the point and none of them is the
		/// player's clan; its text changes once both the battle state and the map's scores result
		/// exist.
		/// </summary>
		private void InitOurSquadWarning(IList<IClanData> clans)
		{
			if (clans.Count > 1 && clans.All((IClanData item) => item.Id != Main.Instance.Session.ClanManager.GetPlayerClan().Id))
			{
				_withoutOurSquads.gameObject.SetActive(true);
				_bottomGradient.gameObject.SetActive(false);
				if (_point.BattleState != null && _point.MapInfo.ScoresResult != null)
				{
					_withoutOurSquadLabel.text = Localization.Get("LID.ClanWar.Point.BattlesPassedWithoutOurSquads");
				}
				else
				{
					_withoutOurSquadLabel.text = Localization.Get("LID.ClanWar.Point.WithoutOurSquads");
				}
			}
			else
			{
				_bottomGradient.gameObject.SetActive(true);
				_withoutOurSquads.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Sorting in descending order puts the latest battle first; for example, start times 100,
		/// 300 and 200 give _maxStartTimeBattle 300.
		/// </summary>
		private void CalculateMaxStartTime()
		{
			List<ClanWarBattleWrapper> battlesInPoint = _map.GetBattlesInPoint(_point.Id);
			if (battlesInPoint.Count > 0)
			{
				battlesInPoint.Sort(SortBattlesByStartTime);
				if (battlesInPoint.Count > 0)
				{
					_maxStartTimeBattle = battlesInPoint[0].StartTime;
				}
			}
		}

		private void InitBattles(IList<IClanData> clans)
		{
			IBackToLocationExecution backToLocationExecution;
			// The return-to-location handler depends on whether this map belongs to the clan war
			// that is currently running.
			if (Main.Instance.Session.ClanManager.ClanWars.ShortInfo.ClanWarId == _map.ClanWarId)
			{
				backToLocationExecution = new BackFromClanBattleExecution();
			}
			else
			{
				backToLocationExecution = new BackFromLogClanBattleExecution(_map.ClanWarId);
			}
			IBackToLocationExecution execution = backToLocationExecution;
			List<ClanWarBattleWrapper> battlesInPoint = _map.GetBattlesInPoint(_point.Id);
			if (battlesInPoint.Count > 0)
			{
				battlesInPoint.Sort(SortBattlesByStartTime);
				foreach (ClanWarBattleWrapper current in battlesInPoint)
				{
					ClanWarBattleInProcessView clanWarBattlesView;
					// For example, with start times 300, 200 and 100 and battles not yet finished,
					// the battle at 300 gets the in-process view and the other two get replay
					// views.
					if (BattlesFinished || current.StartTime != _maxStartTimeBattle)
					{
						clanWarBattlesView = UnityEngine.Object.Instantiate(_battleReplayView);
					}
					else
					{
						clanWarBattlesView = UnityEngine.Object.Instantiate(_battleInProcessView);
					}
					clanWarBattlesView.Init(current, clans, execution);
					clanWarBattlesView.transform.SetParent(_battlesContainer, false);
				}
			}
		}

		private bool BattlesFinished
		{
			get
			{
				ClanWarPointBattleState battleState = _point.BattleState;
				// For example, with a latest start of 300 and a battle duration of 60, this is
				// true at server time 361 but not at 360.
				return battleState != null && battleState.Finished && _maxStartTimeBattle + DataHelper.ClanWars.ClanWarBattleDuration < GameTime.ServerTime;
			}
		}

		private void InitWaiting()
		{
			IList<IClanData> clansWaitingForBattle = _point.GetClansWaitingForBattle();
			// The label and the container are both hidden when no clans are waiting.
			_waitingClansLabel.gameObject.SetActive(clansWaitingForBattle.Count > 0);
			_waitingParticipants.gameObject.SetActive(clansWaitingForBattle.Count > 0);
			foreach (IClanData current in clansWaitingForBattle)
			{
				ClanWarClanWaintingForBattle clanWarClanWaintingForBattle = UnityEngine.Object.Instantiate(_waitingPrefab);
				clanWarClanWaintingForBattle.Init(current);
				clanWarClanWaintingForBattle.transform.SetParent(_waitingParticipants, false);
			}
		}

		/// <summary>
		/// Returns a positive value when battle2 starts later, so the sort order is newest first.
		/// </summary>
		private static int SortBattlesByStartTime(ClanWarBattleWrapper battle1, ClanWarBattleWrapper battle2)
		{
			return battle2.StartTime - battle1.StartTime;
		}

		private void ClearContent()
		{
			while (_battlesContainer.childCount > 0)
			{
				Transform child = _battlesContainer.GetChild(0);
				// Destroy only takes effect at the end of the frame, so the child is detached
				// first; otherwise childCount would not drop and the loop would never end.
				child.SetParent(null);
				UnityEngine.Object.Destroy(child.gameObject);
			}
			while (_waitingParticipants.childCount > 0)
			{
				Transform child = _waitingParticipants.GetChild(0);
				child.SetParent(null);
				UnityEngine.Object.Destroy(child.gameObject);
			}
		}

		private void AddWinnerView()
		{
			ClanWarPointWinnerView clanWarPointWinnerView = UnityEngine.Object.Instantiate(_winnerView);
			IClanData clan = _map.GetClan(_point.BattleState.Winner);
			clanWarPointWinnerView.Init(clan);
			clanWarPointWinnerView.transform.SetParent(_battlesContainer, false);
			// When the point holds only one clan, the winner view also shows a label naming that
			// clan.
			if (_point.GetClansCount() == 1)
			{
				_onlyOneClanLabel.text = Localization.Get("LID.ClanWar.Point.OnlyOneClan", new object[]
				{
					clan.Name
				});
				_onlyOneClanLabel.gameObject.SetActive(true);
			}
		}

		public override ClanWarPointDialog.ClanWarPointPageType PageType
		{
			get
			{
				return ClanWarPointDialog.ClanWarPointPageType.Progress;
			}
		}
	}
}
