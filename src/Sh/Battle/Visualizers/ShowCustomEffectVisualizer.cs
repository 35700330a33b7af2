/*
 * Maps a custom effect type to a prefab name and an attach flag through a static table, then shows
 * that prefab on a battle unit when entered. Types missing from the table are logged as errors
 * instead of shown, both in OnEnter and in the static name lookup, which returns null in that
 * case. The visualizer completes immediately and drops its unit reference on exit.
 */
using Sh.Battle;
using Sh.Battle.View;
using Sh.Settings;
using Sh.Utils.Log;
using System.Collections.Generic;

namespace Sh.Battle.Visualizers
{
    internal class ShowCustomEffectVisualizer : IBattleVisualizer
    {
        private struct CustomEffectParams
        {
            public readonly string PrefabName;
            public readonly bool AttachToTarget;

            public CustomEffectParams(string prefabName, bool attachToTarget)
            {
                PrefabName = prefabName;
                AttachToTarget = attachToTarget;
            }
        }

        /// <summary>
        /// Only CHARGED_ATTACK has an entry, so every other type takes the error path.
        /// </summary>
        private static readonly Dictionary<CustomEffectType, CustomEffectParams> _typeToPrefab =
            new Dictionary<CustomEffectType, CustomEffectParams>
            {
                {CustomEffectType.CHARGED_ATTACK, new CustomEffectParams("eff_bleeding_hit",false)}
            };


        private BattleUnit _unit;
        private readonly CustomEffectType _effectType;

        public ShowCustomEffectVisualizer(BattleUnit unit, CustomEffectType effectType)
        {
            _unit = unit;
            _effectType = effectType;
        }
        
        public static string GetEffectPrefabName(CustomEffectType type)
        {
            // Returns null after logging for an unknown type, so callers must handle a null name.
            if (_typeToPrefab.ContainsKey(type))
                return _typeToPrefab[type].PrefabName;

            Logger.Error("No prefab for custom effect " + type);
            return null;
        }

        public void OnEnter()
        {
            if (_typeToPrefab.ContainsKey(_effectType))
            {
                var customEffect = _typeToPrefab[_effectType];
                // The last argument is false for every custom effect; only the prefab name and the
                // attach flag vary by type.
                BattleFxHelper.ShowEffectOnTarget(_unit, customEffect.PrefabName,  customEffect.AttachToTarget, false);
            }
            else
            {
                Logger.Error("No prefab for custom effect " + _effectType);
            }
        }

        public void Update(float dt)
        {
        }

        public bool IsComplete()
        {
            return true;
        }

        public void OnExit()
        {
            // The unit is released on exit, so OnEnter must run before OnExit.
            _unit = null;
        }
    }
}
