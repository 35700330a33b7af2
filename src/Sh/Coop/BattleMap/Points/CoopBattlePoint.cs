/*
 * Models a battle point on the coop map with three collaborators. Enemies, allies (which units
 * each participant has selected) and behaviour (selection edits and starting the battle). The
 * point creates one list of local selected unit ids and hands that same instance to allies and to
 * behaviour. Behaviour's edits therefore show up in allies' answers, and allies' server refresh or
 * battle start can overwrite or clear them. Selection edits send the local list through the map's
 * SetBattlePointUnits. Starting a battle checks readiness and unit counts, then either replays an
 * unfinished last battle or, for the leader, completes the point and moves on to the battle scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Google.ProtocolBuffers;
using Sh.Battle;
using Sh.ServerInteraction;
using Sh.Coop.BattleMap.Enemies;
using Sh.Coop.BattleMap.History;
using Sh.Coop.BattleMap.Participants;
using Sh.Coop.BattleMap.Presenters;
using Sh.Settings;
using Sh.Utils;
using Sh.Location.BackToLocationExecution;
using CoopBattlePointData = Sh.ServerInteraction.CoopBattlePoint;
using Log = Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Points
{
    public class CoopBattlePoint : CoopPoint, ICoopBattlePoint
    {
        private CoopBattlePointData _lastServerState;
        private readonly CoopBattlePointEnemies _enemies;
        private readonly CoopBattlePointAllies _allies;
        private readonly CoopBattlePointBehaviour _behaviour;

        public CoopBattlePoint(TravelPoint staticData, CoopPointEntry serverState, ICoopBattleMap battleMap,
            ICoopEnemiesFacory enemiesFactory, ICoopBattleModifiersFactory modifiersFactory) :
            base(staticData, serverState, battleMap)
        {
            //local selected units
            List<int> localSelectedUnits = new List<int>();

            //enemies
            this._enemies = new CoopBattlePointEnemies(this, enemiesFactory, modifiersFactory, battleMap);

            //allies
            this._allies = new CoopBattlePointAllies(this, localSelectedUnits, battleMap);

            //behaviour
            this._behaviour = new CoopBattlePointBehaviour(this, localSelectedUnits, battleMap);
        }

        public override void Dispose()
        {
            // Among the collaborators, only allies holds an event subscription that needs
            // removing.
            this._allies.Dispose();

            base.Dispose();
        }

        /// <summary>
        /// Requires the enemies' server state as well as the base point's.
        /// </summary>
        public override bool HasServerState()
        {
            return base.HasServerState()
                   && this._enemies.HasServerState();
        }

        protected override string GetCustomDescriptionLid()
        {
            return "LID.Coop.BattlePoint.Description.Default";
        }

        public override bool CanCompletePoint()
        {
            if (!base.CanCompletePoint())
            {
                return false;
            }

            // Also needs at least one unit selected across all participants, counted the same way
            // as GetSelectedUnits.
            if (GetAllies().GetTotalSelectedUnitsCount() == 0)
            {
                return false;
            }

            return true;
        }

        protected override void SendSyncServerState()
        {
            base.SendSyncServerState();
            // The enemies sync and then call CallPointChanged through the callback.
            this._enemies.SendSyncServerState(CallPointChanged);
        }

        /// <summary>
        /// When the extension is missing, the error is logged and allies keep their previous slot
        /// data, though _lastServerState becomes null.
        /// </summary>
        public override void RefreshServerState()
        {
            var serverState = GetServerStateExtension<CoopBattlePointData>(CoopBattlePointData.Ext);
            this._lastServerState = serverState;
            if (serverState == null)
            {
                Log.Logger.Error("CoopTravelPointBattle.RefreshServerState: _lastServerState == null");
                return;
            }

            this._allies.RefreshServerState(serverState.MemberSlotsList);
        }

        public override CoopPointPresenter CreatePresenter()
        {
            return new CoopBattlePointPresenter(this, BattleMap);
        }

        protected override bool IsCompletedInternal()
        {
            // The point counts as completed whenever the map reports no battle running at it.
            return !BattleMap.IsPointUnderBattleNow(this);
        }

        IList<Reward> ICoopBattlePoint.GetGuaranteedRewards()
        {
            // Rewards depend on the local participant's throne grade at coop start and its
            // participation type.
            ICoopParticipant localParticipant = this.BattleMap.GetParticipants().GetLocal();
            int throneGradeAtStartCoop = localParticipant.GetThroneRoomGradeAtStartCoop();
            CoopParticipationType participationType = localParticipant.GetParticipationType();

            return DataHelper.Coop.GetGuaranteedRewardsFromPoint(GetCoopContentPointId(),
                throneGradeAtStartCoop, participationType);
        }

        public ICoopBattlePointEnemies GetEnemies()
        {
            return this._enemies;
        }

        public ICoopBattlePointAllies GetAllies()
        {
            return this._allies;
        }

        bool ICoopPoint.CanChangePoint()
        {
            return this._behaviour.CanChangePoint();
        }

        public bool IsBattleCalculateNow()
        {
            return this._behaviour.IsBattleCalculateNow();
        }

        bool ICoopBattlePointBehaviour.PerformSelectUnit(ICoopUnit unit, ICoopUnit unitToReplace, Action onResult)
        {
            // Listeners are notified only when the behaviour accepted the change.
            bool success = this._behaviour.PerformSelectUnit(unit, unitToReplace, onResult);

            if (success)
            {
                CallPointChanged();
            }

            return success;
        }

        bool ICoopBattlePointBehaviour.PerformUnselectUnit(ICoopUnit unit, Action onResult)
        {
            bool success = this._behaviour.PerformUnselectUnit(unit, onResult);

            if (success)
            {
                CallPointChanged();
            }

            return success;
        }

        bool ICoopBattlePointBehaviour.PerformStartBattle()
        {
            return this._behaviour.PerformStartBattle();
        }

        bool ICoopBattlePointBehaviour.TryReplay()
        {
            return this._behaviour.TryReplay();
        }
    }

    public class CoopBattlePointAllies : ICoopBattlePointAllies
    {
        private readonly ICoopBattlePoint _point;
        private readonly List<int> _localSelectedUnits;
        /// <summary>
        /// Remote selections keyed by participant id. Existing lists are refilled in place on
        /// refresh.
        /// </summary>
        private readonly Dictionary<int, IList<int>> _remoteSelectedUnits = new Dictionary<int, IList<int>>();
        private readonly ICoopBattleMap _battleMap;
        /// <summary>
        /// Null until the first RefreshServerState; the slot queries below then answer 0 or false.
        /// </summary>
        private IList<MemberUnitSlots> _serverState;

        public CoopBattlePointAllies(ICoopBattlePoint point, List<int> localSelectedUnits, ICoopBattleMap battleMap)
        {
            this._point = point;
            this._localSelectedUnits = localSelectedUnits;
            this._battleMap = battleMap;

            this._battleMap.OnStartBattle += OnBattle;
        }

        public void Dispose()
        {
            this._battleMap.OnStartBattle -= OnBattle;
        }

        /// <summary>
        /// Only a battle at this point clears the local selection, and because the list is shared,
        /// behaviour sees it empty too.
        /// </summary>
        private void OnBattle(ICoopBattlePoint point)
        {
            if (point == null
                || point.GetId() != this._point.GetId())
            {
                return;
            }

            this._localSelectedUnits.Clear();
        }

        /// <summary>
        /// The slot count comes from the server entry for the participant; it is 0 when there is no
        /// state or no matching entry.
        /// </summary>
        public int GetMaxSelectedUnitsCount(ICoopParticipant participant)
        {
            if(this._serverState == null)
            {
                return 0;
            }

            foreach (MemberUnitSlots slot in this._serverState)
            {
                if (slot.GameId == participant.GetId())
                {
                    return slot.UnitSlotsCount;
                }
            }

            return 0;
        }

        /// <summary>
        /// The sequence is lazy, and an id unknown to the owner maps to a null entry rather than
        /// being skipped.
        /// </summary>
        private IEnumerable<ICoopUnit> FindUnits(int participantId, IEnumerable<int> idList)
        {
            ICoopParticipant owner = this._battleMap.GetParticipants().Get(participantId);
            return idList.Select(id => owner.GetUnit(id));
        }

        /// <summary>
        /// Resolves the selection in priority order. First the replica saved before an unfinished
        /// last battle at this point, then the shared local list for the local player, then the
        /// remote dictionary, else a cached empty read-only collection.
        /// </summary>
        public IList<ICoopUnit> GetSelectedUnits(ICoopParticipant participant)
        {
            //return replica state if it's last battle
            ICoopHistoryFrameBattle lastBattle = _battleMap.GetHistory().GetLastBattle();
            if (lastBattle != null && lastBattle.GetPointId() == this._point.GetId() &&
                !lastBattle.IsComplete(true))
            {
                return lastBattle.GetReplicaBeforeBattle().GetUnits(participant);
            }

            if (participant.GetId() == Game.Id)
            {
                return FindUnits(Game.Id, this._localSelectedUnits).ToList();
            }

            IList<int> remoteSelected;
            if (!this._remoteSelectedUnits.TryGetValue(participant.GetId(), out remoteSelected))
            {
                return ReadOnlyCollectionsCache.Get<ICoopUnit>();
            }

            return FindUnits(participant.GetId(), remoteSelected).ToList();
        }

        public int GetTotalSelectedUnitsCount()
        {
            int result = 0;
            // Sums over every participant. While an unfinished last battle at this point exists,
            // the replica counts are used.
            foreach (ICoopParticipant participant in this._battleMap.GetParticipants())
            {
                result += GetSelectedUnits(participant).Count;
            }

            return result;
        }

        /// <summary>
        /// Answers false and logs when there is no server state or no entry for the participant.
        /// </summary>
        public bool IsParticipantWithHero(ICoopParticipant participant)
        {
            if(this._serverState == null)
            {
                Log.Logger.Error("CoopBattlePointAllies.IsParticipantWithHero no server state");
                return false;
            }

            MemberUnitSlots slot = this._serverState.FirstOrDefault(slots => slots.GameId == participant.GetId());
            if (slot == null)
            {
                Log.Logger.Error("CoopBattlePointAllies.IsParticipantWithHero no given participant in server state");
                return false;
            }

            return slot.HasHeroSlot;
        }

        /// <summary>
        /// The local list is replaced from the server only while the map is not waiting for server
        /// state; otherwise the local edits are kept. Remote participants absent from serverData
        /// keep their previous selection.
        /// </summary>
        public void RefreshServerState(IList<MemberUnitSlots> serverData)
        {
            this._serverState = serverData;

            foreach (MemberUnitSlots slots in serverData)
            {
                if (slots.GameId == Game.Id)
                {
                    if (!this._battleMap.IsWaitingForServerState())
                    {
                        this._localSelectedUnits.Clear();
                        this._localSelectedUnits.AddRange(slots.UnitIdsList);
                    }
                }
                else
                {
                    IList<int> remoteSelected;
                    if (!this._remoteSelectedUnits.TryGetValue(slots.GameId, out remoteSelected))
                    {
                        // The first sighting copies the ids into a new list; later refreshes reuse
                        // that list.
                        this._remoteSelectedUnits[slots.GameId] = slots.UnitIdsList.ToList();
                    }
                    else
                    {
                        remoteSelected.Clear();
                        foreach (int id in slots.UnitIdsList)
                        {
                            remoteSelected.Add(id);
                        }
                    }
                }
            }
        }
    }

    public class CoopBattlePointBehaviour : ICoopBattlePointBehaviour
    {
        private readonly ICoopBattlePoint _point;
        private readonly ICoopBattleMap _battleMap;
        private readonly IList<int> _localSelectedUnits;
        private bool _battleCalculatedNow;

        public CoopBattlePointBehaviour(ICoopBattlePoint point, IList<int> units, ICoopBattleMap battleMap)
        {
            this._point = point;
            this._localSelectedUnits = units;
            this._battleMap = battleMap;
        }

        /// <summary>
        /// Editing is allowed only once the point has server state and no battle is running at it.
        /// </summary>
        public bool CanChangePoint()
        {
            return this._point.HasServerState()
                   && !this._battleMap.IsPointUnderBattleNow(this._point);
        }

        private void SendUnitsState(Action onResult)
        {
            this._battleMap.SetBattlePointUnits(this._point, this._localSelectedUnits, onResult);
        }

        /// <summary>
        /// Returns the position of the unit's id in the shared list, or -1 when it is not selected.
        /// </summary>
        private int GetSelectedUnitIndex(ICoopUnit candidate)
        {
            for (int i = 0; i < this._localSelectedUnits.Count; i++)
            {
                int id = this._localSelectedUnits[i];
                if (id == candidate.GetId())
                {
                    return i;
                }
            }

            return -1;
        }

        public bool IsBattleCalculateNow()
        {
            return this._battleCalculatedNow;
        }

        /// <summary>
        /// Handles four cases by whether the unit is selected and whether a replacement is given.
        /// On failure onResult runs immediately; on success it is passed to the server request.
        /// </summary>
        public bool PerformSelectUnit(ICoopUnit unit, ICoopUnit unitToReplace, Action onResult)
        {
            if (!CanChangePoint())
            {
                return false;
            }

            int idToSelectIndex = GetSelectedUnitIndex(unit);

            // Not selected and no replacement: the id is appended only when under the slot limit.
            // For example, with a limit of 3 and 3 selected, nothing is added, but the state is
            // still sent and true is returned.
            if (idToSelectIndex == -1 && unitToReplace == null)
            {
                ICoopParticipant local = this._battleMap.GetParticipants().GetLocal();
                if (this._point.GetAllies().GetSelectedUnits(local).Count < this._point.GetAllies().GetMaxSelectedUnitsCount(local))
                {
                    this._localSelectedUnits.Add(unit.GetId());
                }
            }
            else if (idToSelectIndex == -1 && unitToReplace != null)
            {
                int idToReplaceIndex = GetSelectedUnitIndex(unitToReplace);
                if (idToReplaceIndex == -1)
                {
                    Log.Logger.Error("CoopBattlePoint.PerformSelectUnit: replaceIndex == -1");
                    onResult();
                    return false;
                }

                // For example, [4,7,9] with unit 5 replacing 7 becomes [4,5,9].
                this._localSelectedUnits[idToReplaceIndex] = unit.GetId();
            }
            else if (idToSelectIndex != -1 && unitToReplace != null)
            {
                int idToReplaceIndex = GetSelectedUnitIndex(unitToReplace);
                if (idToReplaceIndex == -1)
                {
                    Log.Logger.Error("CoopBattlePoint.PerformSelectUnit: replaceIndex == -1");
                    onResult();
                    return false;
                }

                // Both are selected, so they swap places. For example, [4,7,9] with unit 9 and
                // replacement 4 becomes [9,7,4].
                this._localSelectedUnits[idToSelectIndex] = unitToReplace.GetId();
                this._localSelectedUnits[idToReplaceIndex] = unit.GetId();
            }
            else
            {
                // Already selected with no replacement: nothing changes.
                onResult();
                return false;
            }

            SendUnitsState(onResult);
            return true;
        }

        public bool PerformUnselectUnit(ICoopUnit unit, Action onResult)
        {
            if (!CanChangePoint())
            {
                onResult();
                return false;
            }

            int idIndex = GetSelectedUnitIndex(unit);
            if (idIndex == -1)
            {
                onResult();
                return false;
            }

            // Removing by index keeps the order of the remaining ids, which is sent to the server
            // as is.
            this._localSelectedUnits.RemoveAt(idIndex);

            SendUnitsState(onResult);
            return true;
        }

        /// <summary>
        /// Requires server state, this point being selected, every participant ready and at least
        /// one unit in total. Each failed check returns false.
        /// </summary>
        public bool PerformStartBattle()
        {
            if (!this._point.HasServerState())
            {
                return false;
            }

            if (!this._point.IsSelected())
            {
                Log.Logger.Error("CoopBattlePoint.PerformGoToBattle: !IsSelected()");
                return false;
            }

            ICoopParticipantsHolder participants = this._battleMap.GetParticipants();

            int unitsCount = 0;
            foreach (ICoopParticipant participant in participants)
            {
                if (!this._point.IsReady(participant))
                {
                    Log.Logger.ErrorFormat("CoopBattlePoint.PerformGoToBattle: !IsReady({0})", participant.GetId());
                    return false;
                }

                unitsCount += this._point.GetAllies().GetSelectedUnits(participant).Count;
            }

            if (unitsCount == 0)
            {
                Log.Logger.Error("CoopBattlePoint.PerformGoToBattle: unitsCount == 0");
                return false;
            }

            //try replay instead of battle if last battle isn't complete
            ICoopHistoryFrameBattle lastBattle = this._battleMap.GetHistory().GetLastBattle();
            if (lastBattle != null && lastBattle.GetPointId() == this._point.GetId()
                                   && !lastBattle.IsComplete(true))
            {
                // An unfinished last battle at this point is replayed by non-leaders; the leader
                // gets false here.
                return !this._battleMap.GetParticipants().LocalIsLeader() && TryReplay();
            }

            if (!this._battleMap.GetParticipants().LocalIsLeader())
            {
                return false;
            }

            // Stays true until the CompletePoint callback runs; IsBattleCalculateNow reports it.
            this._battleCalculatedNow = true;
            this._battleMap.CompletePoint(this._point, () =>
            {
                this._battleCalculatedNow = false;

                // The checks are repeated after the server answers, since readiness, selections or
                // history may have changed meanwhile; failures return silently.
                unitsCount = 0;
                foreach (ICoopParticipant participant in participants)
                {
                    if (!this._point.IsReady(participant))
                    {
                        return;
                    }

                    unitsCount += this._point.GetAllies().GetSelectedUnits(participant).Count;
                }

                if (unitsCount == 0)
                {
                    return;
                }


                //try replay instead of battle if last battle isn't complete
                lastBattle = this._battleMap.GetHistory().GetLastBattle();
                if (lastBattle != null && lastBattle.GetPointId() == this._point.GetId()
                    && !lastBattle.IsComplete(true))
                {
                    TryReplay();
                    return;
                }

                // The return-from-coop step is registered before the scene change starts.
                Main.Instance.Session.BackToLocationExecutor.AddExecution(new BackFromCoopExecution(this._battleMap, _point));
                Main.Instance.SceneController.StartGoToCoopBattle(this._battleMap, this._point);
            });

            return true;
        }

        public bool TryReplay()
        {
            // Unlike PerformStartBattle, this looks up the last battle frame for this point
            // without checking whether it is complete. The frame is marked completed locally
            // before the replay is requested.
            ICoopHistoryFrameBattle lastBattle = this._battleMap.GetHistory().GetLastFrame<ICoopHistoryFrameBattle>(this._point.GetId());
            if (lastBattle != null && lastBattle.GetPointId() == this._point.GetId())
            {
                Main.Instance.Session.BackToLocationExecutor.AddExecution(new BackFromCoopExecution(this._battleMap, this._point));
                CoopHistoryLocalStorage.MarkFrameCompleted(lastBattle);
                BattleCommands.SendGetReplayWithLoadingScreen(lastBattle.GetReplayId());
                return true;
            }

            return false;
        }
    }
}
