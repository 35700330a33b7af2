/*
 * Applies a buff action's health change at once: OnEnter adds each HEALTH modifier's value,
 * rounded to an integer, to the target unit; other stats are ignored, and it reports complete
 * immediately.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh.Battle.Visualizers {
  class BuffVisualizer : IBattleVisualizer {
    private BattleUnit _targetUnit;
    private BuffAbilityAction _action;

    internal BuffVisualizer(BattleUnit targetUnit, BuffAbilityAction action) {
      _targetUnit = targetUnit;
      _action = action;
    }

    public void Update(float dt) {
    }

    public bool IsComplete() {
      return true;
    }

    public void OnEnter() {
      foreach (BuffModifier modifier in _action.ModifiersList) {
        if (modifier.Stat == UnitStat.HEALTH) {
          _targetUnit.ChangeHealth(Mathf.RoundToInt(modifier.Value));
        }
      }
    }

    public void OnExit() {
    }
  }
}
