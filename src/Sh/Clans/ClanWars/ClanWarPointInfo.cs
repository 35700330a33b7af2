/*
 * Holds the client-side view of one clan war map point: fixed settings copied from the serialized
 * point, the mutable battle state and clan-lead message, and the squads each clan has placed
 * there. Squad data loads lazily through a ClanWarPointInfoUpdater owned by the instance.
 * MarkSquadsDirty drops the cached squads, UpdateIfDirty sends at most one request, and SetUnits
 * stores the response and raises SquadsReceived. Battle queries combine the cached clans with
 * battles and clans from the owning ClanWarMapInfo. Text helpers join localized restriction and
 * modifier lines with line breaks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Sh.ServerInteraction;
using Sh.Clans.ClanWars.MapInfo;
using Sh.Settings;
using Sh.Clans.ClanWars.Restrictions;
using Sh.ServerInteraction.Commands;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Clans.ClanWars
{
    public class ClanWarPointInfo
    {
        private readonly ClanWarPoint _serialized;
        private readonly int _id;
        private readonly int _activityResource;
        private readonly int _maxSlotsCount;
        private readonly ClanWarPointRestrictionsCollection _restrictions;
        private readonly string _icon;
        private readonly string _pointName;
        private readonly Vector3 _coordinates;
        private readonly ClanWarMapInfo _mapInfo;
        private string _clanLeadMessage;
        /// <summary>
        /// Created in the constructor with this point, so each instance tracks its own
        /// squad-loading state, starting as dirty with no request sent.
        /// </summary>
        private readonly ClanWarPointInfoUpdater _updater;
        private ClanWarPointBattleState _battleState;
        private readonly IList<BattleModifier> _battleModifiers;

        /// <summary>
        /// Squads keyed by clan id. It is empty until the first SetUnits, and it is cleared again
        /// by MarkSquadsDirty.
        /// </summary>
        private Dictionary<int, IList<ClanWarSquadUnits>> _units;
        /// <summary>
        /// Clan ids set through SetClansInPoint. It starts empty, so HasClanInBattle returns false
        /// until it is set.
        /// </summary>
        private IList<int> _claninBattleIds;

        public ClanWarPointInfo(ClanWarPoint serialized, ClanWarMapInfo mapInfo)
        {
            _serialized = serialized;
            _mapInfo = mapInfo;
            _id = serialized.Id;
            _activityResource = serialized.ActivityResource;
            _maxSlotsCount = serialized.MaxSlotsCount;
            _restrictions = new ClanWarPointRestrictionsCollection(serialized.Restrictions);
            
            _icon = serialized.VisualSettings.Icon;
            _pointName = serialized.VisualSettings.Name;
            _coordinates = new Vector3(serialized.VisualSettings.Coordinates.X,
                                        serialized.VisualSettings.Coordinates.Y,
                                        serialized.VisualSettings.Coordinates.Z);
            _battleState = serialized.BattleState;
            _clanLeadMessage = serialized.ClanLeadMessage;
            _units = new Dictionary<int, IList<ClanWarSquadUnits>>();
            _updater = new ClanWarPointInfoUpdater(this);

            _battleModifiers = serialized.BattleModifiersList;
            
            _claninBattleIds = new List<int>();
        }

        public event Action SquadsReceived;

        public bool IsSquadsDirty
        {
            get { return _updater.IsDirty; }
        }

        /// <summary>
        /// Clearing the cache and resetting the updater together makes readers see no clans until a
        /// fresh response arrives. If a request is already in flight, the updater stays in its sent
        /// state, so that response still completes the load.
        /// </summary>
        public void MarkSquadsDirty()
        {
            _units.Clear();
            _updater.MarkDirty();
        }

        public ClanWarMapInfo MapInfo
        {
            get { return _mapInfo; }
        }

        public int Id
        {
            get { return _id; }
        }

        public int ActivityResource
        {
            get { return _activityResource; }
        }

        public int MaxSlotsCount
        {
            get { return _maxSlotsCount; }
        }

        public string Icon
        {
            get { return _icon; }
        }

        public string PointName
        {
            get { return _pointName; }
        }

        public Vector3 Coordinates
        {
            get { return _coordinates; }
        }

        public ClanWarPointBattleState BattleState
        {
            get { return _battleState; }
        }
        
        public bool IsReadyInEditor
        {
            get;
            private set;
        }

        public void UpdateBattleState(ClanWarPointBattleState state)
        {
            _battleState = state;
        }

        public void UpdatePointChanges(ClanWarPointChanges changes)
        {
            _clanLeadMessage = changes.Message;
        }

        public bool CheckOnlyLocationRestrictions()
        {
            return _restrictions.CheckOnlyLocationRestrictions();
        }

        public string ClanLeadMessage
        {
            get { return _clanLeadMessage; }
        }

        /// <summary>
        /// Replaces every clan's squads with the response, keeping the last entry when a clan id
        /// repeats. The updater is told before the event is raised, so handlers already see
        /// IsSquadsDirty as false.
        /// </summary>
        public void SetUnits(IList<ClanWarSquadUnitsInPointResponse.Types.SquadsForClan> units)
        {
            _units.Clear();
            
            foreach (var item in units)
            {
                _units[item.ClanId] = item.SquadsList;
            }
            _updater.SquadsReceived();

            if (SquadsReceived != null)
            {
                SquadsReceived();
            }
        }

        public ClanWarSquadUnits GetUnitsForCharacter(int clanId, int characterId)
        {
            // Logs and returns null for an unknown clan.
            if (!_units.ContainsKey(clanId))
            {
                Logger.Error("Can't find units for clan " + clanId);
                return null;
            }
            // Returns the first squad entry whose player id matches. A missing character is logged
            // and returns null, as with an unknown clan.
            var result = _units[clanId].FirstOrDefault(item => item.Player.Id == characterId);
            if (result == null)
            {
                Logger.Error("ClanWarPointInfo.GetUnitsForCharacter no data");
            }
            return result;
        }

        /// <summary>
        /// An unknown clan gets a new empty list rather than null. A known clan gets the stored
        /// list itself.
        /// </summary>
        public IList<ClanWarSquadUnits> GetUnitsForClan(int clanId)
        {
            if (!_units.ContainsKey(clanId))
            {
                return new List<ClanWarSquadUnits>();
            }
            return _units[clanId];
        }

        /// <summary>
        /// Clans in the squad cache that the map does not know are skipped, so the result can be
        /// shorter than GetClansCount.
        /// </summary>
        public IList<IClanData> GetClans()
        {
            var result = new List<IClanData>();
            foreach (var key in _units.Keys)
            {
                if (_mapInfo.ContainsClan(key))
                {
                    result.Add(_mapInfo.GetClan(key));
                }
            }
            return result;
        }

        public bool HasClan(int clanId)
        {
            return _units.ContainsKey(clanId);
        }

        public int GetClansCount()
        {
            return _units.Keys.Count;
        }

        /// <summary>
        /// No clan is waiting when there is no battle state or the point's battles are finished.
        /// </summary>
        public IList<IClanData> GetClansWaitingForBattle()
        {
            if (_battleState == null || _battleState.Finished)
            {
                return new List<IClanData>();
            }

            var clanIds = _units.Keys.ToList();
            // A lone clan at the point has no opponent, so none is waiting.
            if (clanIds.Count == 1)
            {
                return new List<IClanData>();
            }

            // The comparer puts later start times first.
            var battles = _mapInfo.GetBattlesInPoint(_id).ToList();
            battles.Sort(SortBattlesByStartTime);

            var lastBattleStartTime = 0;
            for (var i = 0; i < battles.Count; ++i)
            {
                var battle = battles[0];
                if (battle.StartTime > GameTime.ServerTime)
                {
                    battles.Remove(battle);
                    --i;
                }
                else if (battle.StartTime > lastBattleStartTime)
                {
                    lastBattleStartTime = battle.StartTime;
                }
            }

            foreach (var battle in battles)
            {
                var participant1 = battle.Participant1;
                var participant2 = battle.Participant2;

                // Battles that started before the latest start time remove only their losers, so
                // winners stay in the waiting list. Battles at that latest time remove both
                // participants. The lookups below use FirstOrDefault, so a participant id of 0 is
                // treated as absent.
                if (battle.StartTime < lastBattleStartTime)
                {
                    if (participant1 != battle.WinnerId)
                    {
                        clanIds.Remove(participant1);
                    }
                    if (participant2 != battle.WinnerId)
                    {
                        clanIds.Remove(participant2);
                    }
                }
                else
                {
                    var id1 = clanIds.FirstOrDefault(item => item == battle.Participant1);
                    if (id1 != 0)
                    {
                        clanIds.Remove(id1);
                    }
                    var id2 = clanIds.FirstOrDefault(item => item == battle.Participant2);
                    if (id2 != 0)
                    {
                        clanIds.Remove(id2);
                    }
                }
            }
            return clanIds.Select(value => _mapInfo.GetClan(value)).ToList();
        }

        /// <summary>
        /// Subtracting start times orders descending. For example, with starts 100 and 300, the
        /// battle at 300 sorts first.
        /// </summary>
        private int SortBattlesByStartTime(ClanWarBattleWrapper battle1, ClanWarBattleWrapper battle2)
        {
            return battle2.StartTime - battle1.StartTime;
        }

        /// <summary>
        /// The copy is rebuilt from the same serialized data and map, but it gets the same _units
        /// dictionary object and a new updater that starts dirty. IsReadyInEditor records whether
        /// this instance had its squads loaded.
        /// </summary>
        public ClanWarPointInfo Clone()
        {
            return new ClanWarPointInfo(_serialized, _mapInfo)
            {
                _units = _units,
                IsReadyInEditor = !IsSquadsDirty
            };
        }

        public void UpdateIfDirty(Action beforeRequestAction)
        {
            _updater.UpdateIfDirty(beforeRequestAction);
        }

        /// <summary>
        /// Modifier texts are separated by line breaks with none after the last one, and an empty
        /// modifier list gives an empty builder.
        /// </summary>
        private StringBuilder GetModifiersDescription()
        {
            var result = new StringBuilder();
            for (var index = 0; index < _battleModifiers.Count; ++index)
            {
                var localization = BattleModifiersLocalization.GetLocalization(_battleModifiers[index]);
                result.Append(localization);

                if (index < _battleModifiers.Count - 1)
                {
                    result.AppendLine();
                }
            }
            return result;
        }

        /// <summary>
        /// Joins location restrictions, battle modifiers and squad restrictions in that order. A
        /// line break is added after non-empty location text, and before squad text only when
        /// something precedes it.
        /// </summary>
        public string GetModifiersAndSquadRestrictionsLocalizedText()
        {
            var result = new StringBuilder(GetLocationRestrictionsText());
            if (result.Length > 0)
            {
                result.AppendLine();
            }

            result.Append(GetModifiersDescription());

            var squadRestrictions = GetSquadRestrictionsText();
            if (result.Length > 0 && squadRestrictions.Length > 0)
            {
                result.AppendLine();
            }
            result.Append(squadRestrictions);

            return result.ToString();
        }

        private StringBuilder GetSquadRestrictionsText()
        {
            var result = new StringBuilder();
            var descrList = _restrictions.GetSquadDescriptionsList();
            for (var index = 0; index < descrList.Count; index++)
            {
                result.Append(descrList[index]);

                if (index < descrList.Count - 1)
                {
                    result.AppendLine();
                }
            }
            return result;
        }

        public string GetLocationRestrictionsText()
        {
            var result = new StringBuilder();
            var steamDescrList = _restrictions.GetOnlyLocationRestrictionText();
            for (var index = 0; index < steamDescrList.Count; index++)
            {
                result.Append(steamDescrList[index]);
                if (index < steamDescrList.Count - 1)
                {
                    result.AppendLine();
                }
            }
            return result.ToString();
        }

        public int GetMaxUnitsInSquad()
        {
            return _restrictions.GetMaxUnitsInSquad();
        }

        public bool HasLocationRestrictions()
        {
            return _restrictions.HasLocationRestrictions();
        }

        /// <summary>
        /// True only when the battle state is finished and a full battle duration has passed since
        /// the latest battle start. For example, with a last start of 1000 and a duration of 600,
        /// it becomes true at server time 1600. With no battles the start stays 0, so only the
        /// duration must have elapsed.
        /// </summary>
        public bool BattlesFinished()
        {
            if (_battleState == null || !_battleState.Finished)
            {
                return false;
            }

            var battles = _mapInfo.GetBattlesInPoint(_id).ToList();
            var lastBattleStartTime = 0;
            foreach (var battle in battles)
            {
                if (battle.StartTime > lastBattleStartTime)
                {
                    lastBattleStartTime = battle.StartTime;
                }
            }

            return lastBattleStartTime + DataHelper.ClanWars.ClanWarBattleDuration <= GameTime.ServerTime;
        }

        public ClanWarPointRestrictionsCollection GetRestrictions()
        {
            return _restrictions;
        }

        public void SetClansInPoint(IList<int> clanIds)
        {
            _claninBattleIds = clanIds;
        }

        public bool HasClanInBattle(int clanId)
        {
            return _claninBattleIds.IndexOf(clanId) >= 0;
        }
        
        public void SetReadyInEditor(bool ready)
        {
            IsReadyInEditor = ready;
        }
    }

}
