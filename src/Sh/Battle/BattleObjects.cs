/*
 * Holds every battle object the view shows, keyed by server id: units, heroes, defences and two
 * BattlePlayer objects. Init makes a fresh units holder, creates the players from the object with
 * id 0 and builds defences from defender objects. Units and heroes arrive later through AddUnit
 * and AddHero, which parent them under that holder. GetObjectById resolves any id to one of these
 * kinds, and Clear destroys the holder and drops every reference so a later Init starts over.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Animations;
using Sh.Battle.View;
using Sh.Defence;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Battle
{
    /**
     * Контейнер как для визуальных юнитов, так и для героя и защит.
     */
    public class BattleObjects
    {
        /// <summary>
        /// Parent of all units and heroes; destroying it in Clear removes them from the scene
        /// together.
        /// </summary>
        private GameObject _unitsHolder;

        private readonly Dictionary<int, BattleUnit> _units = new Dictionary<int, BattleUnit>();

        private readonly Dictionary<int, BattleHero> _heroes = new Dictionary<int, BattleHero>();

        private BattleDefencesDisplay _defences;

        private BattlePlayer _battlePlayer;

        private BattlePlayer _refundPlayer;

        /**
         * Создать новый набор игровых объектов. Может содержать в себе юнитов, героев и защиты.
         */
        public void Init(IList<BattleObject> battleObjects, BattleScene scene, Transform effectsParent)
        {
            // A new holder is made on every Init, and AddUnit and AddHero need it to exist.
            _unitsHolder = new GameObject("units");
            _units.Clear();
            _heroes.Clear();
            InitBattlePlayer(battleObjects, effectsParent);
            InitDefences(battleObjects, scene.BackgroundTransform);
        }

        private void InitBattlePlayer(IList<BattleObject> battleObjects, Transform effectsParent)
        {
            // Players survive a repeated Init until Clear nulls them, so abilities from the first
            // Init stay in effect.
            if (_battlePlayer != null)
            {
                return; //already inited
            }

            BattleObject battlePlayerPack = null;
            // The object with id 0 carries the player's abilities; without it, both players get an
            // empty ability list.
            foreach (var o in battleObjects)
            {
                if (o.Id == 0)
                {
                    battlePlayerPack = o;
                    break;
                }
            }
            IList<BattleObject.Types.ObjectAbility> abilities = battlePlayerPack != null
                ? battlePlayerPack.AbilitiesList
                : new List<BattleObject.Types.ObjectAbility>();
            _battlePlayer = new BattlePlayer(BattleEmulation.BattleCalculator.PlayerId, abilities, false, effectsParent);
            // The refund player shares the same abilities list and differs only in id and the
            // third constructor argument.
            _refundPlayer = new BattlePlayer(BattleEmulation.BattleCalculator.RefundPlayerId, abilities, true, effectsParent);
        }

        /// <summary>
        /// Shows only defender-side objects that have a defence. Attacker defences log an error,
        /// unknown subtypes are skipped silently, and a type lacking the matching subtype logs an
        /// error.
        /// </summary>
        private void InitDefences(IList<BattleObject> battleObjects, Transform background)
        {
            _defences = new BattleDefencesDisplay(background);
            foreach (var dto in battleObjects)
            {
                if (!dto.HasDefence)
                {
                    continue;
                }

                if (dto.Side != Side.SIDE_DEFENDER)
                {
                    Logger.Error("InitDefences only defenders are supported");
                    continue;
                }

                var defenceObject = dto.Defence;
                var defType = DataHelper.DefenceData.GetTypeForSubtype(defenceObject.Id);
                if (defType == null)
                {
                    continue;
                }
                var defence = new DefenceTypeRecord(defType, defenceObject.Grade, true, null);
                // The defence object's Id is a subtype id, so the record built from its type and
                // grade is searched for that exact subtype.
                var subtype = defence.GetSybTypes().FirstOrDefault(record => record.Id == defenceObject.Id);
                if (subtype != null)
                {
                    _defences.AddDefense(subtype, dto);
                }
                else
                {
                    Logger.Error("InitDefences cannot create defence record (wrong settings or data) for " + defenceObject.Id);
                }
            }
        }

        /**
         * Заставить юнитов играть анимацию победы или поражения.
         */
        public void PlayResult(bool win)
        {
            // Units play the win animation only on a win, but every unit's flying texts are
            // cleared either way; heroes handle both outcomes in OnFightResult.
            foreach (var u in _units.Values)
            {
                if (win)
                {
                    u.PlayWinAnimation();
                }
                u.ClearFlyingTexts();
            }

            foreach (var h in _heroes.Values)
            {
                h.OnFightResult(win);
            }
        }

        /**
         * Остановить юнитов (перевести в статическое состояние idle).
         */
        public void StopUnits()
        {
            foreach (var u in _units.Values)
            {
                // Dead units keep their current animation.
                if (u != null && !u.IsDead)
                {
                    u.SkeletonAnimation.SetAnimation(AnimationData.IDLE);
                }
            }

            foreach (var h in _heroes.Values)
            {
                if (h != null)
                {
                    h.SkeletonAnimation.SetAnimation(AnimationData.IDLE);
                }
            }
        }

        /**
         * Получить юнита по id.
         */
        public BattleUnit GetUnitById(int id)
        {
            // Returns null with an error log for unknown ids, so callers must check the result.
            if (_units.ContainsKey(id))
            {
                return _units[id];
            }
            Logger.Error("GetUnitById no unit with id " + id);
            return null;
        }

        public IEnumerable<BattleUnit> GetUnits()
        {
            return _units.Values;
        }

        /**
         * Получить одну из трёх сущностей по id (юнит / герой / защита)
         */
        public IVisualizedBattleObject GetObjectById(int id)
        {
            // Lookup order decides ties when ids collide: players, then units, then defences, then
            // heroes, and the first match wins.
            if (_battlePlayer != null && _battlePlayer.Id == id)
            {
                return _battlePlayer;
            }
            if (_refundPlayer != null && _refundPlayer.Id == id)
            {
                return _refundPlayer;
            }
            BattleUnit u;
            _units.TryGetValue(id, out u);
            if (u != null)
            {
                return u;
            }

            var d = GetDefenceById(id);
            if (d != null)
            {
                return d;
            }

            BattleHero h;
            _heroes.TryGetValue(id, out h);
            if (h != null)
            {
                return h;
            }

            Logger.Error("GetBattleObjectById no object with id " + id);
            return null;
        }

        /**
         * Очистить коллекцию. Остановить визуализацию, если она есть.
         */
        public void Clear()
        {
            Object.Destroy(_unitsHolder);
            if (_defences != null)
            {
                _defences.Clear();
                _defences.Clear();
            }
            _units.Clear();
            _heroes.Clear();
            // Dropping the players lets the next Init rebuild them with that battle's abilities.
            _battlePlayer = null;
            _refundPlayer = null;
        }

        private BattleDefence GetDefenceById(int id)
        {
            return _defences.GetDefence(id);
        }

        /**
         * Добавить юнита в коллекцию.
         */
        public void AddUnit(BattleUnit unit)
        {
            unit.transform.SetParent(_unitsHolder.transform, true);
            // A duplicate id is only logged; the new unit replaces the stored one, while the old
            // object stays parented under the holder.
            if (_units.ContainsKey(unit.Id))
            {
                Logger.Error("BattleObjects.AddUnit already has unit with id");
            }
            _units[unit.Id] = unit;
        }

        /// <summary>
        /// Forwards the zone number only to the players that exist; units, heroes and defences are
        /// untouched.
        /// </summary>
        public void ChangeZone(int zoneNum)
        {
            if (_battlePlayer != null)
            {
                _battlePlayer.ChangeZone(zoneNum);
            }
            if (_refundPlayer != null)
            {
                _refundPlayer.ChangeZone(zoneNum);
            }
        }

        public void AddHero(BattleHero hero)
        {
            hero.transform.SetParent(_unitsHolder.transform, true);
            // Same rule as AddUnit: a repeated id logs an error and the new hero replaces the
            // stored one.
            if (_heroes.ContainsKey(hero.Id))
            {
                Logger.Error("BattleObjects.AddUnit already has unit with id");
            }
            _heroes[hero.Id] = hero;
        }
    }
}
