/*
 * Keeps client-side caches of server replies about new defends and battle history, and pushes them
 * into dialogs. NewDefends replaces its list on each new-defends response, raises OnNewDefends and
 * requeues the new-defences dialog. BattleHistory holds the last history reply and per-replay
 * statistics. Its Get methods either reuse the cache to refresh the active dialog or send a
 * request. The reply to that request arrives through the matching Process method, which fills the
 * cache. Both history caches are emptied when game init completes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.UnityUI;
using Sh.UnityUI.BattleStatistic;
using Sh.UnityUI.Dialogs;
using Sh.UI;
using Sh.UnityUI.GuiSystem;

namespace Sh.ServerInteraction
{
    public static class AttackLogCommand
    {
        public static class NewDefends
        {
            public delegate void NewDefendsDelegate();

            private static readonly List<NewDefendsResponse.Types.Defend> _newDefends = new List<NewDefendsResponse.Types.Defend>();

            public static event NewDefendsDelegate OnNewDefends;

            public static int NewDefendsCount => _newDefends.Count;

            public static void ProcessNewDefends(BaseResponse response)
            {
                var newDefends = response.GetExtension(NewDefendsResponse.Cmd);
                // Clear then AddRange replaces the list rather than adding to it: a response with
                // two defends leaves NewDefendsCount at 2, even if the previous one had five.
                _newDefends.Clear();
                _newDefends.AddRange(newDefends.NewDefendsList);
                // Subscribers run after the list is replaced, so they read the new count and
                // entries.
                if (OnNewDefends != null)
                {
                    OnNewDefends();
                }

                // The queued dialog is removed first and queued again only when the new list is
                // non-empty, so an empty response does not requeue it.
                Main.Instance.GuiManager.DialogsQueue.RemoveDialogFromQueued<NewDefencesDialog>();
                if (NewDefendsCount > 0)
                {
                    Main.Instance.GuiManager.DialogsQueue.ShowQueuedDialog<NewDefencesDialog>();
                }
            }

            public static ReadOnlyCollection<NewDefendsResponse.Types.Defend> GetNewDefends()
            {
                // AsReadOnly wraps the live list, so a caller holding the wrapper sees its
                // contents change on the next ProcessNewDefends.
                return _newDefends.AsReadOnly();
            }
        }

        public static class BattleHistory
        {
            /// <summary>
            /// Null until the first history reply and again after game init completes; while it is
            /// set, GetAttackLog sends no request.
            /// </summary>
            private static BattleHistoryResponse _lastBattleHistoryResponse;
            private static Dictionary<long, BattleStatisticResponse> _battleStatistics;

            /// <summary>
            /// Runs on first access to BattleHistory and subscribes to SceneController, so
            /// Main.Instance must already exist by then.
            /// </summary>
            static BattleHistory()
            {
                _battleStatistics = new Dictionary<long, BattleStatisticResponse>();
                Main.Instance.SceneController.OnGameInitComplete += OnGameInitComplete;
            }

            public static void GetAttackLog()
            {
                if (_lastBattleHistoryResponse != null)
                {
                    UpdateAttackLogDialog();
                    return;
                }

                var requestBase = new EmptyGameRequest(BaseRequest.Types.Type.GET_BATTLE_HISTORY);
                ServerConnector.Instance.Send(requestBase);
            }

            private static void UpdateAttackLogDialog()
            {
                if (_lastBattleHistoryResponse == null)
                {
                    return;
                }

                // The entries reach an AttackLogDialog only through
                // TryPerformActionOnActiveDialog; the reply itself stays cached in the field
                // either way.
                Main.Instance.GuiManager.TryPerformActionOnActiveDialog<AttackLogDialog>(
                    delegate(AttackLogDialog dialog) { dialog.Init(_lastBattleHistoryResponse.HistoryEntriesList); });
            }


            public static void ProcessAttackLog(BaseResponse response)
            {
                _lastBattleHistoryResponse = response.GetExtension(BattleHistoryResponse.Cmd);
                UpdateAttackLogDialog();
            }

            private static void OnGameInitComplete()
            {
                // Dropping both caches makes the next GetAttackLog and GetBattleStatistic calls go
                // to the server again.
                _lastBattleHistoryResponse = null;
                _battleStatistics.Clear();
            }

            public static void GetBattleStatistic(long replayId)
            {
                BattleStatisticResponse battleStatistic;
                // A hit refreshes the statistic dialog from the cache and returns; a miss sends
                // GET_BATTLE_STATISTIC_FROM_REPLAY for this replay id.
                if (_battleStatistics.TryGetValue(replayId, out battleStatistic))
                {
                    Main.Instance.GuiManager.TryPerformActionOnActiveDialog<BattleStatisticDialog>(delegate(BattleStatisticDialog dialog)
                    {
                        dialog.Init(battleStatistic.InitialState, battleStatistic.Statistic);
                    });
    
                    return;
                }

                var request = new ExtendedGameRequest<GetBattleStatisticFromReplay>(BaseRequest.Types.Type.GET_BATTLE_STATISTIC_FROM_REPLAY, GetBattleStatisticFromReplay.Cmd, new GetBattleStatisticFromReplay(replayId));
                ServerConnector.Instance.Send(request);
            }

            public static void ProcessBattleStatistic(BaseResponse response)
            {
                var statisticResponce = response.GetExtension(BattleStatisticResponse.Cmd);
                // A response without this extension is ignored: nothing is cached and no dialog is
                // updated.
                if (statisticResponce == null)
                {
                    return;
                }

                // The newest reply wins: a second response for replay 42 replaces the first entry
                // instead of adding a duplicate.
                if (_battleStatistics.ContainsKey(statisticResponce.ReplayId))
                {
                    _battleStatistics[statisticResponce.ReplayId] = statisticResponce;
                }
                else
                {
                    _battleStatistics.Add(statisticResponce.ReplayId, statisticResponce);
                }

                Main.Instance.GuiManager.TryPerformActionOnActiveDialog<BattleStatisticDialog>(delegate(BattleStatisticDialog dialog) { dialog.Init(statisticResponce.InitialState, statisticResponce.Statistic); });
            }
        }
    }
}
