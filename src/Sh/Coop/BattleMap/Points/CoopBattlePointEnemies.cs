/*
 * Holds the enemy data of one battle point, loaded once from the server. SendSyncServerState
 * requests the point details, and the response fills the mob list, the waves built from those same
 * mobs, the battle modifiers and the power value. GetMobs passes each stored mob through the map
 * history for this point, while GetOriginalMob searches the stored mobs as they were received.
 * Until the response arrives, the lists are empty, power is zero and HasServerState is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Coop.BattleMap.Enemies;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Coop.BattleMap.Points
{
    public class CoopBattlePointEnemies : ICoopBattlePointEnemies
    {
        private readonly ICoopBattlePoint _point;
        private readonly List<ICoopMobEnemy> _mobs;
        private readonly List<ICoopWave> _waves;
        private readonly List<ICoopBattleModifier> _modifiers;
        private readonly ICoopBattleMap _map;
        private readonly ICoopEnemiesFacory _enemiesFactory;
        private readonly ICoopBattleModifiersFactory _modifiersFactory;
        private int _power;
        private bool _mobsAlreadyAsked;
        /// <summary>
        /// Set only inside the response handler, after all lists and the power have been replaced.
        /// </summary>
        private bool _hasServerState;


        public CoopBattlePointEnemies(ICoopBattlePoint point, ICoopEnemiesFacory enemiesFactory,
            ICoopBattleModifiersFactory modifiersFactory, ICoopBattleMap map)
        {
            _point = point;
            _mobs = new List<ICoopMobEnemy>();
            _waves = new List<ICoopWave>();
            _modifiers = new List<ICoopBattleModifier>();
            _enemiesFactory = enemiesFactory;
            _modifiersFactory = modifiersFactory;
            _map = map;

            _mobsAlreadyAsked = false;
        }


        public bool HasServerState()
        {
            return _hasServerState;
        }

        /// <summary>
        /// Builds a new list on each call by mapping every server mob through the map history with
        /// this point's id, so callers see the history's version of each mob in the server's order.
        /// </summary>
        public IList<ICoopMobEnemy> GetMobs()
        {
            var history = _map.GetHistory();
            var pointId = _point.GetId();

            var list = new List<ICoopMobEnemy>();
            foreach (var mob in _mobs)
            {
                list.Add(history.GetMobEnemy(mob, pointId));
            }

            return list;
        }

        public IList<ICoopWave> GetWaves()
        {
            return _waves;
        }

        /// <summary>
        /// Returns the first history-mapped mob with the id, or null if there is none;
        /// GetOriginalMob returns the unmapped one.
        /// </summary>
        public ICoopMobEnemy GetMob(int id)
        {
            foreach (var mob in GetMobs())
            {
                if (mob.GetId() == id) return mob;
            }

            return null;
        }

        public ICoopMobEnemy GetOriginalMob(int id)
        {
            for (var i = 0; i < _mobs.Count; i++)
            {
                var mob = _mobs[i];
                if (mob.GetId() == id) return mob;
            }

            return null;
        }

        public int GetMobsPower()
        {
            return _power;
        }

        public IList<ICoopBattleModifier> GetBattleModifiers()
        {
            return _modifiers;
        }


        /// <summary>
        /// Sends the request at most once per instance. The flag is set before sending, so later
        /// calls do nothing and their onResult is never called, even while the first request is
        /// still pending.
        /// </summary>
        public void SendSyncServerState(Action onResult)
        {
            if (!_mobsAlreadyAsked)
            {
                _mobsAlreadyAsked = true;
                CoopCommands.SendGetBattlePointDetails(_point.GetId(), response =>
                {
                    _mobs.Clear();
                    _mobs.AddRange(response.MobsList.Select(e => _enemiesFactory.CreateMob(e)));

                    _waves.Clear();
                    _waves.AddRange(_enemiesFactory.CreateWaves(response.MobsList, _point, _map));

                    _modifiers.Clear();
                    _modifiers.AddRange(_modifiersFactory.Create(response.BattleModifiersList));

                    _power = response.Power;
                    _hasServerState = true;

                    onResult?.Invoke();
                });
            }
        }
    }
}
