/*
 * Sorts the initial battle objects into per-side waves keyed by wave number and tracks the current
 * wave of each side. The object with id 0 goes into no wave; its abilities and drop settings
 * become the player object data, which falls back to empty lists when no such object is given.
 * After construction, each side's current wave is its lowest-numbered wave, or an empty wave 0 if
 * the side has none. IncreaseWaveNum then steps the wave number by one.
 */
namespace BattleEmulation
{
    using System.Collections.Generic;
    using System.Linq;
    using Sh.Settings;
    using Sh.ServerInteraction;

    internal class InitialObjectsCollection
    {
        internal InitialObjectsCollection(IList<Sh.ServerInteraction.BattleObject> objects)
        {
            foreach (var initialObject in objects)
            {
                // If several objects have id 0, the last one's data is kept.
                if (initialObject.Id == 0)
                {
                    _playerObjectData = new PlayerObjectData(initialObject.AbilitiesList, initialObject.AbilitiesDropSettingsList);
                    continue;
                }

                Side side = initialObject.Side;
                int waveNum = initialObject.WaveNum;

                if (!_waves[side].ContainsKey(waveNum))
                {
                    _waves[side].Add(waveNum, new Wave(waveNum));
                }

                _waves[side][waveNum].Add(initialObject);

                // Tracks the highest wave number across both sides; because it starts at 0,
                // negative wave numbers never raise it.
                if (waveNum > LastWaveNum)
                {
                    LastWaveNum = waveNum;
                }
            }

            if (_playerObjectData == null)
            {
                _playerObjectData = new PlayerObjectData(new List<Sh.ServerInteraction.BattleObject.Types.ObjectAbility>(), new List<Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings>());
            }

            // SortedList keys are ascending, so FirstOrDefault gives the lowest wave, or 0 when
            // the side has no objects.
            SetWave(Side.SIDE_ATTACKER, _waves[Side.SIDE_ATTACKER].Keys.FirstOrDefault());
            SetWave(Side.SIDE_DEFENDER, _waves[Side.SIDE_DEFENDER].Keys.FirstOrDefault());
        }

        public int LastWaveNum { get; private set; }

        public PlayerObjectData GetPlayerObjectData()
        {
            return _playerObjectData;
        }

        /// <summary>
        /// Returns the wave's own list rather than a copy, so changes a caller makes to it alter
        /// the stored wave.
        /// </summary>
        public IList<Sh.ServerInteraction.BattleObject> GetWaveObjects(Side side)
        {
            return _currentWave[side].GetObjects();
        }

        public int GetWaveNum(Side side)
        {
            return _currentWave[side].WaveNum;
        }

        public bool HasWaveObjects(Side side, int waveNum)
        {
            return _waves[side].ContainsKey(waveNum);
        }

        /// <summary>
        /// Steps by exactly one, not to the next stored key; with waves 1 and 3 stored, stepping
        /// from 1 gives an empty wave 2, and the next step gives wave 3.
        /// </summary>
        public void IncreaseWaveNum(Side side)
        {
            var curWaveNum = _currentWave[side].WaveNum;
            SetWave(side, curWaveNum + 1);
        }

        void SetWave(Side side, int waveNum)
        {
            // A missing number gets a fresh empty Wave that is not stored in _waves, so
            // HasWaveObjects and GetWaveCount are unaffected.
            _currentWave[side] = HasWaveObjects(side, waveNum) ? _waves[side][waveNum] : new Wave(waveNum);
        }

        public int GetWaveCount(Side side)
        {
            return _waves[side].Count;
        }

        class Wave
        {
            public Wave(int waveNum)
            {
                WaveNum = waveNum;
            }

            public int WaveNum { get; private set; }

            public void Add(Sh.ServerInteraction.BattleObject battleObject)
            {
                _objects.Add(battleObject);
            }

            public IList<Sh.ServerInteraction.BattleObject> GetObjects()
            {
                return _objects;
            }

            readonly List<Sh.ServerInteraction.BattleObject> _objects = new List<Sh.ServerInteraction.BattleObject>();
        }

        readonly PlayerObjectData _playerObjectData;

        /// <summary>
        /// Both sides are created up front so indexing with either side never misses; any other
        /// Side value throws KeyNotFoundException.
        /// </summary>
        readonly Dictionary<Side, SortedList<int, Wave>> _waves = new Dictionary<Side, SortedList<int, Wave>> { {Side.SIDE_ATTACKER, new SortedList<int, Wave>()}, { Side.SIDE_DEFENDER, new SortedList<int, Wave>() } };

        readonly Dictionary<Side, Wave> _currentWave = new Dictionary<Side, Wave>();

        public class PlayerObjectData
        {
            public PlayerObjectData(IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> abilities, IList<Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings> abilitiesDrop)
            {
                Abilities = abilities;
                AbilitiesDrop = abilitiesDrop;
            }

            public IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> Abilities { get; private set; }
            
            public IList<Sh.ServerInteraction.BattleObject.Types.AbilityDropSettings> AbilitiesDrop { get; private set; }
        }
    }
}
