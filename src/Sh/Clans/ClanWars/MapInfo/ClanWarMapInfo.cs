/*
 * Keeps the client-side state of one clan war map: its points, clans, participants, squads keyed
 * by character id, battles grouped by point id, and the score result. InitActive or InitFinished
 * fills it from a full ClanWarState, and UpdateFromServer then applies incremental
 * ClanWarStateChanges. Both paths end in Update, which raises OnUpdate. The map edit lock is held
 * in the Editor property, and each assignment to it raises OnEditorModeChanged. While the local
 * owner holds the lock, EditorChanges works on a snapshot of squads and points and receives unit
 * data. Query methods report where squads stand, which battles belong to a point and whether the
 * war has finished.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh.Clans.ClanWars.MapInfo
{
    public class ClanWarMapInfo
    {
        private long _clanWarId;
        /// <summary>
        /// Keyed by character id, so each character has at most one squad; a removed squad stays as
        /// an entry with point -1.
        /// </summary>
        private readonly Dictionary<int, ClanWarSquadInfo> _squads;
        private readonly Dictionary<int, Character> _participants;
        private readonly Dictionary<int, IClanData> _clans;
        private readonly Dictionary<int, ClanWarPointInfo> _points;
        /// <summary>
        /// Keyed by point id; each list holds wrappers without repeats of the same participant pair
        /// and start time.
        /// </summary>
        private readonly Dictionary<int, List<ClanWarBattleWrapper>> _battles;
        public event Action OnUpdate;        
        public event Action OnEditorModeChanged;        

        private int _version;

        public ClanWarMapInfo(long id)
        {
            _clanWarId = id;
            _points = new Dictionary<int, ClanWarPointInfo>();
            _participants = new Dictionary<int, Character>();
            _squads = new Dictionary<int, ClanWarSquadInfo>();
            _clans = new Dictionary<int, IClanData>();
            _battles = new Dictionary<int, List<ClanWarBattleWrapper>>();
            _clanSquadsCount = new List<ClanSquadsInfo.Types.ClanSquadsCount>();
        }

        public Dictionary<int, Character> Participants
        {
            get { return _participants; }
        }

        public Dictionary<int, ClanWarPointInfo> Points
        {
            get { return _points; }
        }

        public int Version
        {
            get {return _version;}
        }

        public long ClanWarId
        {
            get { return _clanWarId; }
        }

        public ClanWarScoresResult ScoresResult
        {
            get { return _clanWarResult; }
        }

        private ClanWarMapEditor _editor;
        /// <summary>
        /// If the incoming editor is the local player (Game.Id) and the player lacks edit rights,
        /// the lock is dropped to null; any other value is stored as is. The event fires on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        private ClanWarMapEditor Editor
        {
            get { return _editor; }
            set
            {
                if (value != null && value.CharacterId == Game.Id)
                {
                    if (Main.Instance.Session.ClanManager.ClanWars.PlayerHasRightsToEditMap())
                        _editor = value;
                    else
                        _editor = null;
                }
                else
                    _editor = value;
                DispatchEditorModeChanged();
            }
        }

        private ClanWarMapEditManager _editorChanges;
        public ClanWarMapEditManager EditorChanges
        {
            // Created on first access, so callers never see null.
            get
            {
                if (_editorChanges == null)
                    _editorChanges = new ClanWarMapEditManager();

                return _editorChanges;
            }
        }

        private ClanWarScoresResult _clanWarResult;
        /// <summary>
        /// Null until a finished state supplies it; once set, HasUnitsForCharacter answers from it
        /// alone.
        /// </summary>
        private int? _mySquadPointId;
        private bool _isLoaded;
        private readonly List<ClanSquadsInfo.Types.ClanSquadsCount> _clanSquadsCount;

        public void InitActive(ClanWarState state, int version, ClanWarMapEditor editor, ClanWarsOperationResult result)
        {
            // On a mismatch nothing is applied, not even the operation result or version.
            if (_clanWarId != state.ClanWarId)
            {
                Log.Logger.Error("ClanWarId doesn't match with serialized!");
                return;
            }

            ParseClanWarOperationResult(result);
            _version = version;
            
            // Editor is set before loading so that EditingNow is correct when the snapshot below
            // is taken from the loaded squads and points.
            Editor = editor;
            InitInner(state);
            
            if (EditingNow)
                EditorChanges.SetMap(new EditableClanWarMapInfo(_squads, _points), StopEditing);
        }

        public void InitFinished(ClanWarState state)
        {
            InitInner(state);
        }

        /// <summary>
        /// Uses Dictionary.Add throughout, so an id that is already present throws
        /// ArgumentException instead of overwriting.
        /// </summary>
        private void InitInner(ClanWarState state)
        {
            //points
            foreach (ClanWarPoint point in state.PointsList)
            {
                _points.Add(point.Id, new ClanWarPointInfo(point, this));
            }
            
            //clans
            foreach (ClanInfo clan in state.ClansList)
            {
                _clans.Add(clan.Id, new ClanData(clan));
            }
            
            //players
            if (state.HasEditorState)
            {
                foreach (Character clanWarParticipant in state.EditorState.ClanWarParticipantsList)
                {
                    _participants.Add(clanWarParticipant.Id, clanWarParticipant);
                }
                InitSquads(state.EditorState.SquadsList);
            }

            //battle
            if (state.HasBattleState)
            {
                InitSquads(state.BattleState.SquadsList);
                InitBattles(state.BattleState.BattlesList);
                InitClansInPoints(state.BattleState.ClanSquadsInfo.ClansInPointsList);
                InitClanSquadsCount(state.BattleState.ClanSquadsInfo.ClanSquadsCountList);
            }

            //finished
            if (state.HasFinishedState)
            {
                InitBattles(state.FinishedState.BattlesList);
                _clanWarResult = state.FinishedState.Result;
                if (state.FinishedState.HasMySquadPointId)
                    _mySquadPointId = state.FinishedState.MySquadPointId;
            }
            _isLoaded = true;
                    
            Update();
        }

        private void InitClansInPoints(IEnumerable<ClansInPoint> clansInPoints)
        {
            foreach (ClansInPoint point in clansInPoints)
            {
                if (_points.ContainsKey(point.PointId))
                {
                    var pointInfo = _points[point.PointId];
                    pointInfo.SetClansInPoint(point.ClanIdsList);
                }
                else
                {
                    Log.Logger.Error("can't find point with id " + point.PointId);
                }
                
            }
        }

        private void InitClanSquadsCount(ReadOnlyCollection<ClanSquadsInfo.Types.ClanSquadsCount> value)
        {
            _clanSquadsCount.Clear();
            _clanSquadsCount.AddRange(value);
        }

        /// <summary>
        /// Within one battle, an info matching an earlier one on Participant1, Participant2 and
        /// StartTime is skipped. For example, (A,B,100) twice yields one wrapper, while (B,A,100)
        /// is kept because order matters. Two battles with the same PointId would throw on Add.
        /// </summary>
        private void InitBattles(IEnumerable<ClanWarBattle> battles)
        {
            _battles.Clear();
            foreach (var battle in battles)
            {
                var wrappers = new List<ClanWarBattleWrapper>();
                foreach (var battleInfo in battle.BattleInfosList)
                {
                    if (wrappers.Any(item =>
                        item.Participant1 == battleInfo.Participant1 &&
                        item.Participant2 == battleInfo.Participant2 &&
                        item.StartTime == battleInfo.StartTime))
                        continue;
                    
                    wrappers.Add(new ClanWarBattleWrapper(battleInfo));
                }
                _battles.Add(battle.PointId, wrappers);
            }
        }

        private void InitSquads(IEnumerable<ClanWarSquad> squads)
        {
            foreach (ClanWarSquad squad in squads)
            {
                _squads.Add(squad.CharacterId, new ClanWarSquadInfo(squad));
            }
        }

        void Update()
        {
            if (OnUpdate != null)
                OnUpdate();
        }

        public void UpdateFromServer(ClanWarStateChanges changes, int version, ClanWarMapEditor locker, ClanWarsOperationResult result)
        {
            // The result message and the version are applied before the id check, so a mismatched
            // change still updates the version. The lock assignment is skipped on a mismatch.
            ParseClanWarOperationResult(result);
            _version = version;

            if (changes != null)
            {
                if (_clanWarId != changes.ClanWarId)
                {
                    Log.Logger.Error("ClanWarId doesn't match with serialized!");
                    return;
                }
                ParseChanges(changes);
            }
            // Runs even when changes is null. In that case only OnEditorModeChanged fires, not
            // OnUpdate.
            Editor = locker;
        }

        private void ParseChanges(ClanWarStateChanges changes)
        {
            // ChangeSquads also handles the removed ids when this list is non-empty.
            if (!changes.ChangedSquadsNullOrEmpty)
            {
                ChangeSquads(changes.ChangedSquadsList, changes.RemovedSquadIdsList);
            }
            
            if (!changes.BattlesNullOrEmpty)
            {
                AddNewBattles(changes.BattlesList);
            }
            
            // Runs after ChangeSquads because ChangeSquads replaces removed entries with new
            // objects. SetRemoved must mark the current instance; run first, the flag would be
            // lost with the discarded object.
            if (!changes.RemovedSquadIdsNullOrEmpty)
            {
                RemoveSquads(changes.RemovedSquadIdsList);
            }
            
            if (!changes.PointBattleStatesNullOrEmpty)
            {
                UpdatePointBattleStates(changes.PointBattleStatesList);
            }

            if (!changes.PointChangesNullOrEmpty)
                ChangePointsMessage(changes.PointChangesList);

            if (changes.HasClanWarResult)
                _clanWarResult = changes.ClanWarResult;
            
            if (changes.HasClanSquadsInfo)
            {
                if (!changes.ClanSquadsInfo.ClansInPointsNullOrEmpty)
                    InitClansInPoints(changes.ClanSquadsInfo.ClansInPointsList);

                if (!changes.ClanSquadsInfo.ClanSquadsCountNullOrEmpty)
                    InitClanSquadsCount(changes.ClanSquadsInfo.ClanSquadsCountList);
            }
            
            Update();
        }

        /// <summary>
        /// Uses the indexer, so every PointId here must already be in _points.
        /// </summary>
        private void ChangePointsMessage(IEnumerable<ClanWarPointChanges> changes)
        {
            foreach (var changedPoint in changes)
            {
                var point = _points[changedPoint.PointId];
                point.UpdatePointChanges(changedPoint);
            }
        }

        /// <summary>
        /// SUCCESS shows nothing, each other listed code shows a localized message, and any other
        /// value only logs a warning.
        /// </summary>
        public static void ParseClanWarOperationResult(ClanWarsOperationResult result)
        {
            switch (result)
            {
                case ClanWarsOperationResult.SUCCESS:
                    break;
                case ClanWarsOperationResult.NO_CLAN:
                    ShowFlyingText("LID.ClanWars.Warning.NoClan");
                    break;
                case ClanWarsOperationResult.CLAN_WARS_DISABLED:
                    ShowFlyingText("LID.ClanWars.Warning.ClanWarsDisabled");
                    break;
                case ClanWarsOperationResult.NOT_ENOUGH_RIGHTS:
                    ShowFlyingText("LID.ClanWars.Warning.NotEnoughRights");
                    break;
                case ClanWarsOperationResult.CLAN_WAR_MAP_LOCKED:
                    ShowFlyingText("LID.ClanWars.Warning.MaplLocked");
                    break;
                case ClanWarsOperationResult.CONCURRENT_CHANGES:
                    ShowFlyingText("LID.ClanWars.Warning.ConcurrentChanges");
                    break;
                case ClanWarsOperationResult.NO_GROUP:
                    ShowFlyingText("LID.ClanWars.Warning.NoClanWar");
                    break;
                case ClanWarsOperationResult.MANAGEMENT_FINISHED:
                    ShowFlyingText("LID.ClanWars.Warning.ManagementFinished");
                    break;
                default:
                    Log.Logger.WarningFormat("ClanWarsManager.OnJoinOrCancelResponse unexpected response: {0}", result);
                    break;
            }
        }
        
        static void ShowFlyingText(string lid)
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get(lid));
        }

        /// <summary>
        /// Marks in place rather than deleting, so the squad stays queryable by character id.
        /// </summary>
        private void RemoveSquads(IEnumerable<int> removedSquads)
        {
            foreach (int id in removedSquads)
            {
                if (_squads.ContainsKey(id))
                {
                    var squad = _squads[id];
                    squad.SetRemoved();
                }
                else
                {
                    Log.Logger.Warning("can't find squad with id " + id + " to remove!");
                }
            }
        }
        
        private void UpdatePointBattleStates(IEnumerable<ClanWarPointBattleStateChange> battleStateChanges)
        {
            foreach (ClanWarPointBattleStateChange battleState in battleStateChanges)
            {
                int pointId = battleState.Id;
                if (!_points.ContainsKey(pointId))
                {
                    Log.Logger.Error("can't find point with id " + battleState.Id + " to update!");
                    continue;
                }
                var point = _points[pointId];
                point.UpdateBattleState(battleState.BattleState);
            }
        }

        /// <summary>
        /// Unlike InitBattles, this merges into the existing per-point lists and creates a list
        /// only for a new point. It uses the same duplicate rule on participants and start time.
        /// </summary>
        private void AddNewBattles(IEnumerable<ClanWarBattle> battles)
        {
            foreach (var battle in battles)
            {
                List<ClanWarBattleWrapper> pointBattles;
                if (!_battles.ContainsKey(battle.PointId))
                {
                    pointBattles = new List<ClanWarBattleWrapper>();
                    _battles.Add(battle.PointId, pointBattles);
                }
                else
                    pointBattles = _battles[battle.PointId];
                    
                foreach (var battleInfo in battle.BattleInfosList)
                {
                    if (pointBattles.Any(item =>
                        item.Participant1 == battleInfo.Participant1 &&
                        item.Participant2 == battleInfo.Participant2 &&
                        item.StartTime == battleInfo.StartTime))
                        continue;
                    
                    pointBattles.Add(new ClanWarBattleWrapper(battleInfo));
                }
            }
        }

        /// <summary>
        /// Changed squads replace any existing entry wholesale. Their new point's squad list is
        /// marked dirty so it is rebuilt.
        /// </summary>
        private void ChangeSquads(IEnumerable<ClanWarSquad> squads, IEnumerable<int> removedSquads)
        {
            foreach (ClanWarSquad squad in squads)
            {
                if (!_squads.ContainsKey(squad.CharacterId))
                    _squads.Add(squad.CharacterId, new ClanWarSquadInfo(squad));
                else
                    _squads[squad.CharacterId] = new ClanWarSquadInfo(squad);
                
                // Only a known point is marked dirty. An unplaced squad (-1) or an unknown point
                // is skipped.
                if (_points.ContainsKey(squad.PointId))
                    _points[squad.PointId].MarkSquadsDirty();
            }

            // A removed squad's old point is marked dirty first, then the entry is rebuilt
            // unplaced (point -1, -1) while keeping its character id and suitable points.
            foreach (int squadId in removedSquads)
            {
                if (_squads.ContainsKey(squadId))
                {
                    var oldSquad = _squads[squadId];
                    if (_points.ContainsKey(oldSquad.PointId))
                        _points[oldSquad.PointId].MarkSquadsDirty();
                    _squads[squadId] = new ClanWarSquadInfo(oldSquad.CharacterId, -1, -1, oldSquad.SuitablePoints);
                }
                else
                {
                    Log.Logger.Warning("can't find squad to remove " + squadId);
                }
            }
        }

        /// <summary>
        /// Returns a new list. Querying point -1 yields unplaced and removed squads.
        /// </summary>
        public IList<ClanWarSquadInfo> GetSquadsInPoint(int pointId)
        {
            var result = new List<ClanWarSquadInfo>();
            if (_squads == null)
                return result;
            result.AddRange(_squads.Values.Where(info => info.PointId == pointId));
            return result;
        }

        /// <summary>
        /// Returns the stored list itself when the point has battles, so changes by the caller
        /// alter this map's state. A point without battles gets a fresh empty list.
        /// </summary>
        public List<ClanWarBattleWrapper> GetBattlesInPoint(int pointId)
        {
            if (_battles == null || !_battles.ContainsKey(pointId))
                return new List<ClanWarBattleWrapper>();
            return _battles[pointId];
        }

        /// <summary>
        /// Clears points, battles, squads and participants; clans, clan squad counts and the loaded
        /// flag are left as they are.
        /// </summary>
        public void Reset()
        {
            _clanWarId = -1;
            _version = -1;
            _points.Clear();
            _battles.Clear();
            _squads.Clear();
            _participants.Clear();
        }

        /// <summary>
        /// The snapshot is handed to EditorChanges before the lock is set, with StopEditing as its
        /// callback.
        /// </summary>
        public void StartEditing()
        {
            EditorChanges.SetMap(new EditableClanWarMapInfo(_squads, _points), StopEditing);
            Editor = new ClanWarMapEditor(Main.Instance.Session.Owner.Id);
        }

        public void StopEditing()
        {
            EditorChanges.Clear();
            Editor = null;
        }
        
        /// <summary>
        /// Both are false when nobody holds the lock.
        /// </summary>
        public bool EditingNow { get { return Editor != null && Editor.CharacterId == Main.Instance.Session.Owner.Id; } }
        public bool IsEditedByOtherPlayer { get { return Editor != null && Editor.CharacterId != Main.Instance.Session.Owner.Id; } }

        public string EditorName
        {
            get
            {
                if (EditingNow)
                    return Main.Instance.Session.Owner.Name;

                var member = Main.Instance.Session.ClanManager.GetPlayerClan().GetMember(Editor.CharacterId);
                if (member != null)
                    return member.Name;

                Log.Logger.Error("Can't find clanMember with id " + Editor.CharacterId);
                return ""; //should not happen
            }
        }
        /// <summary>
        /// True only when the owner has a squad placed at a real point, that is PointId 0 or
        /// higher.
        /// </summary>
        public bool SquadOnMap { get
        {
            int ownerId = Main.Instance.Session.Owner.Id;
            return _squads.ContainsKey(ownerId) && _squads[ownerId].PointId >= 0;
        } }
        
        /// <summary>
        /// True only when there is no entry at all for Game.Id; a squad reset to point -1 still
        /// counts as present.
        /// </summary>
        public bool NeedPayForPlace { get { return !_squads.ContainsKey(Game.Id); } }

        void DispatchEditorModeChanged()
        {
            if (OnEditorModeChanged != null)
                OnEditorModeChanged();
        }
        
        public ClanWarSquadInfo GetSquadIfExists(int id)
        {
            return _squads.ContainsKey(id) ? _squads[id] : null;
        }


        public ClanWarSquadInfo GetExtractedSquad(int id)
        {
            return EditorChanges.GetExtractedSquad(id);
        }

        /// <summary>
        /// Returns the first match in dictionary enumeration order, or null when none matches.
        /// </summary>
        public ClanWarSquadInfo SelectSquad(Predicate<ClanWarSquadInfo> predicate)
        {
            return _squads.Values.FirstOrDefault(predicate.Invoke);
        }
        
        /// <summary>
        /// With no points, All is true, so the result depends only on ScoresResult being present.
        /// </summary>
        public bool ClanWarBattlesFinished()
        {
            return ScoresResult != null 
                   && _points.All(kvp => IsBattlesInPointFinished(kvp.Key));
        }

        public bool ClanWarLogicallyFinished()
        {
            return ScoresResult != null;
        }

        /// <summary>
        /// The point must exist. It is finished when its battle state is marked finished and either
        /// it has no battles or the latest start plus the battle duration has passed. For example,
        /// starts 100 and 250 with duration 300 are finished once ServerTime reaches 550.
        /// </summary>
        public bool IsBattlesInPointFinished(int pointId)
        {
            var point = _points[pointId];
            bool result = point.BattleState != null
                   && point.BattleState.Finished
                   && 
                   (!_battles.ContainsKey(point.Id)
                    || _battles[point.Id].Count == 0
                    ||   (_battles[point.Id].Select(b => b.StartTime).Max() + DataHelper.ClanWars.ClanWarBattleDuration) <= GameTime.ServerTime);
            return result;
        }

        /// <summary>
        /// Returns -1 both for no squad and for an unplaced one.
        /// </summary>
        public int GetPointIdForOurSquad()
        {
            int charId = Game.Id;
            return _squads.ContainsKey(charId) ? _squads[charId].PointId : -1;
        }

        public bool IsLoaded()
        {
            return _isLoaded;
        }

        /// <summary>
        /// The point must exist. While editing, the units also go to EditorChanges and the point is
        /// marked ready there, before OnUpdate fires.
        /// </summary>
        public void UpdateUnits(int pointId, IList<ClanWarSquadUnitsInPointResponse.Types.SquadsForClan> squads)
        {
            var point = _points[pointId];
            point.SetUnits(squads);

            if (EditingNow)
            {
                EditorChanges.AddUnits(squads);
                EditorChanges.MarkPointReady(point.Id, true);
            }
            
            Update();
        }

        /// <summary>
        /// The counterpart of UpdateUnits: every point needs new squad data, so in edit mode each
        /// one is marked not ready.
        /// </summary>
        public void MarkPointSquadsDirty()
        {
            foreach (var pointInfo in _points.Values)
            {
                pointInfo.MarkSquadsDirty();
                if (EditingNow)
                    EditorChanges.MarkPointReady(pointInfo.Id, false);
            }
            
        }

        /// <summary>
        /// Flattens every point's battles; a repeated start time is kept once per battle.
        /// </summary>
        public List<int> GetAllBattlestStartTime()
        {
            return _battles.Values.SelectMany(battles=>
            {
                return battles.Select(b => b.StartTime);
            }).ToList();
        }

        /// <summary>
        /// After the finished state sets _mySquadPointId, characterId is ignored and only the point
        /// id is compared.
        /// </summary>
        public bool HasUnitsForCharacter(int pointId, int characterId)
        {
            return _mySquadPointId != null ? _mySquadPointId.Value == pointId : GetSquadsInPoint(pointId).Any(sq => sq.CharacterId == characterId);
        }

        /// <summary>
        /// Sums every entry for the clan and gives 0 when there are none. For example, entries (5,
        /// 3) and (5, 2) give 5 for clan 5.
        /// </summary>
        public int GetClanSquadsCount(int clanId)
        {
            return _clanSquadsCount.Where((pair, i) => pair.ClanId == clanId).Select(count => count.SquadsCount).Sum();
        }

        public bool ContainsClan(int clanId)
        {
            return _clans.ContainsKey(clanId);
        }

        public IClanData GetClan(int clanId)
        {
            IClanData clan;
            return _clans.TryGetValue(clanId, out clan) ? clan : null;
        }
        
        /// <summary>
        /// The list is new, but the clan objects in it are the stored instances.
        /// </summary>
        public List<IClanData> CopyClansList()
        {
            return _clans.Values.ToList();
        }
    }
    
}
