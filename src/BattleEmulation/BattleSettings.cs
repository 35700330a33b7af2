/*
 * Holds fixed battlefield dimensions and, for each side, a table that hands out unit start
 * positions by weapon role. Both tables give every role the same nine slots, but each role lists
 * them in its own order of preference. The getters return a copy of a table, shifted by an offset.
 * Each GetPosition call on that copy takes the first slot left for the asked role and removes that
 * position from all three role lists, so the copy is used up as units are placed.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace BattleEmulation {
    public static class BattleSettings {
        /// <summary>
        /// Attacker slots lie at x 0.25 to 2.75 and defender slots at 15.25 to 17.75, which is 18
        /// minus each attacker x, so the two sides mirror each other across this width.
        /// </summary>
        public const double FieldWidth = 18;
        public const double FieldHeight = 10;
        public const double ZoneFieldOffset = 2.0;

        /// <summary>
        /// Slots form three columns (x 0.25, 1.50, 2.75) of three rows (y 0, 2.5, -2.5). Melee
        /// starts in the column nearest the defender side, middle starts one column back, and range
        /// starts in the rearmost column, each filling y 0 first.
        /// </summary>
        private static readonly UnitLocationRules _attackerRules = new UnitLocationRules(
            new Dictionary<WeaponRole, List<Vector2d>>
            {
                {WeaponRole.MELEE_ROLE,  new List<Vector2d>
                {
                    new Vector2d(2.75, 0.0),
                    new Vector2d(2.75, 2.5),
                    new Vector2d(2.75, -2.5),
                    new Vector2d(1.50, 0.0),
                    new Vector2d(1.50, 2.5),
                    new Vector2d(1.50, -2.5),
                    new Vector2d(0.25, 0.0),
                    new Vector2d(0.25, 2.5),
                    new Vector2d(0.25, -2.5)
                } },
                {WeaponRole.MIDDLE_ROLE,  new List<Vector2d>
                {
                    new Vector2d(1.50, 0.0),
                    new Vector2d(1.50, 2.5),
                    new Vector2d(1.50, -2.5),
                    new Vector2d(2.75, 0.0),
                    new Vector2d(2.75, 2.5),
                    new Vector2d(2.75, -2.5),
                    new Vector2d(0.25, 0.0),
                    new Vector2d(0.25, 2.5),
                    new Vector2d(0.25, -2.5)
                } },
                {WeaponRole.RANGE_ROLE, new List<Vector2d>
                {
                    new Vector2d(0.25, 0.0),
                    new Vector2d(0.25, 2.5),
                    new Vector2d(0.25, -2.5),
                    new Vector2d(1.50, 0.0),
                    new Vector2d(1.50, 2.5),
                    new Vector2d(1.50, -2.5),
                    new Vector2d(2.75, 0.0),
                    new Vector2d(2.75, 2.5),
                    new Vector2d(2.75, -2.5)
                } }
            });

        /// <summary>
        /// Mirror of the attacker table: melee prefers x 15.25, nearest the attacker side, and
        /// range prefers x 17.75.
        /// </summary>
        private static readonly UnitLocationRules _defenderRules = new UnitLocationRules(
            new Dictionary<WeaponRole, List<Vector2d>>
            {
                {WeaponRole.MELEE_ROLE,  new List<Vector2d>
                {
                    new Vector2d(15.25, 0.0),
                    new Vector2d(15.25, 2.5),
                    new Vector2d(15.25, -2.5),
                    new Vector2d(16.50, 0.0),
                    new Vector2d(16.50, 2.5),
                    new Vector2d(16.50, -2.5),
                    new Vector2d(17.75, 0.0),
                    new Vector2d(17.75, 2.5),
                    new Vector2d(17.75, -2.5)
                } },
                {WeaponRole.MIDDLE_ROLE,  new List<Vector2d>
                {
                    new Vector2d(16.50, 0.0),
                    new Vector2d(16.50, 2.5),
                    new Vector2d(16.50, -2.5),
                    new Vector2d(15.25, 0.0),
                    new Vector2d(15.25, 2.5),
                    new Vector2d(15.25, -2.5),
                    new Vector2d(17.75, 0.0),
                    new Vector2d(17.75, 2.5),
                    new Vector2d(17.75, -2.5)
                } },
                {WeaponRole.RANGE_ROLE, new List<Vector2d>
                {
                    new Vector2d(17.75, 0.0),
                    new Vector2d(17.75, 2.5),
                    new Vector2d(17.75, -2.5),
                    new Vector2d(16.50, 0.0),
                    new Vector2d(16.50, 2.5),
                    new Vector2d(16.50, -2.5),
                    new Vector2d(15.25, 0.0),
                    new Vector2d(15.25, 2.5),
                    new Vector2d(15.25, -2.5)
                } }
            });

        public static readonly Vector2d HeroStartPosition = new Vector2d(0.55, 2.6);
        public static readonly Vector2d StartOffset = new Vector2d(3, 0.0);
        
        public interface IUnitLocationRules {
            Vector2d GetPosition(WeaponRole role);
        }

        private class UnitLocationRules : IUnitLocationRules {
            private readonly Dictionary<WeaponRole, List<Vector2d>> _rules;

            public UnitLocationRules(Dictionary<WeaponRole, List<Vector2d>> rules) {
                _rules = rules;
            }

            /// <summary>
            /// Builds new lists, adding offset to each slot, so GetPosition removals on the copy
            /// never empty the shared static table.
            /// </summary>
            public UnitLocationRules Clone(Vector2d offset) {
                var clonedRules = new Dictionary<WeaponRole, List<Vector2d>>();
                foreach (var kvp in _rules) {
                    clonedRules.Add(kvp.Key, new List<Vector2d>());
                    foreach (var item in kvp.Value) {
                        clonedRules[kvp.Key].Add(item + offset);
                    }
                }
                return new UnitLocationRules(clonedRules);
            }
            
            /// <summary>
            /// Takes the role's first remaining slot and calls Remove with it on every role list.
            /// For example, if melee takes (2.75, 0), a later middle request still gets (1.50, 0),
            /// and the next melee request gets (2.75, 2.5). Once a role list is empty, the indexer
            /// throws ArgumentOutOfRangeException, which is logged and rethrown. A role that is not
            /// among the three keys throws KeyNotFoundException instead, which is not caught here.
            /// </summary>
            public Vector2d GetPosition(WeaponRole role) {
                try {
                    var pos = _rules[role][0];
                    _rules[WeaponRole.MELEE_ROLE].Remove(pos);
                    _rules[WeaponRole.MIDDLE_ROLE].Remove(pos);
                    _rules[WeaponRole.RANGE_ROLE].Remove(pos);
                    return pos;
                } catch (System.ArgumentOutOfRangeException e) {
                    PortableLog.Error(e.ToString());
                    throw;
                }
            }
        }

        /// <summary>
        /// Each call returns a separate copy with all nine slots, so positions taken through one
        /// copy do not affect another.
        /// </summary>
        public static IUnitLocationRules GetAttackerLocationRules(Vector2d offset) {
            return _attackerRules.Clone(offset);
        }

        public static IUnitLocationRules GetDefenderLocationRules(Vector2d offset) {
            return _defenderRules.Clone(offset);
        }
    }
}
