/*
 * Wraps one participant's server record for the coop map. The constructor pairs each server unit
 * with a CoopOriginalUnit and a CoopActualUnit built from the map history and that original, both
 * keyed by unit id; unit lookups read these two dictionaries. Later server updates refresh only
 * the online and leaving flags and the clan data. Id, name, level, throne grade and participation
 * type keep the values from the record passed to the constructor. Power is summed from the
 * original units plus the hero and then cached. CoopParticipantFactory builds participants using
 * the battle map's history.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Sh.Clans;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.Coop.BattleMap.History;

namespace Sh.Coop.BattleMap.Participants
{
    public class CoopParticipant : ICoopParticipant
    {
        /// <summary>
        /// The constructor snapshot. UpdateState does not replace it, so every getter that reads it
        /// keeps the constructor values.
        /// </summary>
        private readonly CoopEntry.Types.CoopParticipant _data;

        private readonly Dictionary<int, CoopOriginalUnit> _originalUnits;
        private readonly Dictionary<int, ICoopUnit> _actualUnits;
        private IClanData _clanData;
        private bool _isOnline;
        private bool _isLeave;
        private readonly IHeroData _hero;
        private int? _lazyCalculatedPower;

        public CoopParticipant(CoopEntry.Types.CoopParticipant data, ICoopHistory history)
        {
            this._data = data;

            // Sized to the unit count. A duplicated unit id in UnitsList makes Dictionary.Add
            // throw ArgumentException here.
            this._originalUnits = new Dictionary<int, CoopOriginalUnit>(data.UnitsList.Count);
            this._actualUnits = new Dictionary<int, ICoopUnit>(data.UnitsList.Count);

            foreach (CoopUnit unit in data.UnitsList)
            {
                CoopOriginalUnit originalUnit = new CoopOriginalUnit(this, unit);
                this._originalUnits.Add(unit.Id, originalUnit);
                // Each actual unit is built from its original, so both dictionaries always hold
                // the same set of ids.
                this._actualUnits.Add(unit.Id, new CoopActualUnit(history, originalUnit));
            }

            // The hero is created only when the server record carries one; GetHero returns null
            // otherwise.
            this._hero = data.HasHero ? Heroes.HeroData.CreateFromServerData(data.Hero) : null;
            UpdateState(data);
            this._isOnline = data.CharacterWithClanInfo.Character.IsOnline;
            this._isLeave = data.IsFinished;
        }

        /// <summary>
        /// Refreshes the flags and the clan. Missing clan info clears the clan.
        /// </summary>
        public void UpdateState(CoopEntry.Types.CoopParticipant data)
        {
            this._isOnline = data.CharacterWithClanInfo.Character.IsOnline;
            this._isLeave = data.IsFinished;
            if (!data.CharacterWithClanInfo.HasClanInfo)
            {
                this._clanData = null;
                return;
            }

            // The clan object is rebuilt only when the clan id changes. For example, going from id
            // 12 to 12 keeps the same instance, while going from 12 to 15 creates a new ClanData.
            if (this._clanData == null || data.CharacterWithClanInfo.ClanInfo.Id != this._clanData.Id)
            {
                this._clanData = new ClanData(data.CharacterWithClanInfo.ClanInfo);
            }
        }

        public bool IsOnline()
        {
            return this._isOnline;
        }

        public bool IsLeaving()
        {
            return this._isLeave;
        }

        /// <summary>
        /// Falls back to PARTICIPATION_TYPE_FOOD when the server omitted the field.
        /// </summary>
        public CoopParticipationType GetParticipationType()
        {
            return (this._data.HasParticipationType)
                ? this._data.ParticipationType
                : CoopParticipationType.PARTICIPATION_TYPE_FOOD;
        }

        /// <summary>
        /// Disposes the originals first and then the actual units built from them.
        /// </summary>
        public void Dispose()
        {
            foreach (CoopOriginalUnit originalUnit in this._originalUnits.Values)
            {
                originalUnit.Dispose();
            }

            foreach (ICoopUnit coopUnit in this._actualUnits.Values)
            {
                coopUnit.Dispose();
            }
        }

        public IHeroData GetHero()
        {
            return this._hero;
        }

        public bool IsPlayer()
        {
            return GetId() == Game.Id;
        }

        public int GetId()
        {
            return this._data.CharacterWithClanInfo.Character.Id;
        }

        public int GetThroneRoomGradeAtStartCoop()
        {
            return this._data.Throne;
        }

        public string GetName()
        {
            return this._data.CharacterWithClanInfo.Character.Name;
        }

        /// <summary>
        /// Returns a new list on each call, so callers may modify it without touching the
        /// dictionary.
        /// </summary>
        public IList<ICoopUnit> GetUnits()
        {
            return new List<ICoopUnit>(this._actualUnits.Values);
        }

        /// <summary>
        /// Returns null rather than throwing for an unknown id; CoopParticipantsHolder.GetUnit
        /// depends on this to move on to the next participant.
        /// </summary>
        public ICoopUnit GetUnit(int id)
        {
            ICoopUnit result;
            if (!this._actualUnits.TryGetValue(id, out result))
            {
                return null;
            }

            return result;
        }

        public ICoopUnit GetOriginalUnit(int id)
        {
            CoopOriginalUnit result;
            if (!this._originalUnits.TryGetValue(id, out result))
            {
                return null;
            }

            return result;
        }

        public int GetLevel()
        {
            return this._data.CharacterWithClanInfo.Character.Level;
        }

        public IClanData GetClan()
        {
            return this._clanData;
        }

        /// <summary>
        /// Computed on the first read and never recomputed afterwards.
        /// </summary>
        public int Power
        {
            get
            {
                if (!this._lazyCalculatedPower.HasValue)
                {
                    this._lazyCalculatedPower = CalculatePower();
                }

                return this._lazyCalculatedPower.Value;
            }
        }

        private int CalculatePower()
        {
            // Sums PowerHelper's value for each original unit. The hero's power is added only when
            // there is at least one unit. For example, units of 100 and 250 with a hero of 50 give
            // 400, while no units give 0 even with a hero.
            int power = this._originalUnits.Sum(pair => Units.Power.PowerHelper.FromBattleUnit(pair.Value.AsBattleUnit()));
            if (this._originalUnits.Count > 0 && this._hero != null)
            {
                power += this._hero.GetPower();
            }

            return power;
        }
    }

    public class CoopParticipantFactory : ICoopParticipantFactory
    {
        public ICoopParticipant Create(CoopEntry.Types.CoopParticipant serverData, ICoopBattleMap battleMap)
        {
            return new CoopParticipant(serverData, battleMap.GetHistory());
        }
    }
}
