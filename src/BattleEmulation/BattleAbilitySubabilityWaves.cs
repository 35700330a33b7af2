/*
 * Applies subabilities in timed waves, each covering a rectangle of the battle zone. Init gives
 * each configured wave a proc time (start + Delay) and a rectangle offset, queues the waves by
 * time, and sets the effect's end to the last wave's time. Process fires triggers once and then
 * applies at most one due wave per call. Each wave hits units of the target team inside its
 * rectangle that are alive, not dying, not teleporting, and not hit by an earlier wave.
 */
using Sh;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleAbilitySubabilityWaves : BattleAbility
	{
		private Sh.Settings.SubabilityWavesAbility _ability;
		private double _startTime;
		/// <summary>
		/// Ids of units already hit, so a unit receives subabilities from at most one wave.
		/// </summary>
		private readonly List<int> _processedUnits = new List<int>(); 
		private bool _reverse;
		private Vector2d _zoneOffset;
		private Queue<WaveParams> _waves;
		private bool _triggersActivated;
		
		public override void Init(BattleObject battleObject, BattleCalculator battleCalculator,
			BattleEffectAbility battleEffectAbility)
		{
			base.Init(battleObject, battleCalculator, battleEffectAbility);
			_startTime = _battleCalculator.BattleTime;
			_ability = _battleEffectAbility.AbilityData.Ability.GetExtension<Sh.Settings.SubabilityWavesAbility>(Sh.Settings.SubabilityWavesAbility.Ext);
			// Waves from a defender caster have their x offsets mirrored in ApplySubabilities.
			_reverse = _battleEffectAbility.Caster.Side == Side.SIDE_DEFENDER;
			// The zone offset is taken once at Init, so all waves are placed relative to the zone
			// current at cast time.
			_zoneOffset = _battleCalculator.GetLocationOffset(_battleCalculator.GetZoneNum());
			// Sorting by proc time lets Process look only at the head of the queue.
			_waves = new Queue<WaveParams>(_ability.WavesList.Select(w => new WaveParams(_startTime + w.Delay, w.Offset))
				.OrderBy(w => w.ProcTime));
			_battleEffectAbility.ChangeEndTime(_waves.Last().ProcTime);
		}

		public override bool Process()
		{
			if (!_triggersActivated)
			{
				_battleCalculator.CheckActivateAbilities(Sh.Settings.ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData, 
					_battleEffectAbility.Caster, _battleObject, 0, _battleEffectAbility.Targets, AbilityCastContext.Default);
				_triggersActivated = true;
			}
			// Returns false once every wave has been applied.
			if (_waves.Count == 0)
				return false;
			// Only one wave is dequeued per call; if several are due together, the rest wait for
			// later calls.
			if (_waves.Peek().ProcTime - _battleCalculator.BattleTime > MathUtils.TimeTolerance)
				return true;
			var wave = _waves.Dequeue();
			ApplySubabilities(wave);
			return true;
		}

		/// <summary>
		/// ENEMY and TEAMMATES compare against the caster's current Side; any other team value
		/// returns false.
		/// </summary>
		private bool IsTargetTeam(BattleUnit unit)
		{
			// NO_TEAM counts as ANY_TEAM.
			if (_ability.TargetTeam == TargetTypeTeam.ANY_TEAM || _ability.TargetTeam == TargetTypeTeam.NO_TEAM)
				return true;
			if (_battleEffectAbility.Caster.Side == unit.Side && _ability.TargetTeam == TargetTypeTeam.TEAMMATES)
				return true;
			if (_battleEffectAbility.Caster.Side != unit.Side && _ability.TargetTeam == TargetTypeTeam.ENEMY)
				return true;
			return false;
		}

		private void ApplySubabilities(WaveParams wave)
		{
			// Mirroring example: a defender's wave offset (3, 2) becomes (18 - 3, 2) = (15, 2),
			// then the zone offset is added.
			var waveStart = _reverse ? 
				_zoneOffset + new Vector2d(18 - wave.RectOffset.x, wave.RectOffset.y):
				_zoneOffset + wave.RectOffset;
			var targets = _battleCalculator.GetUnitsInRect(waveStart, 
					_ability.RectSize.X, _ability.RectSize.Y)
				.Where(u => IsTargetTeam(u) && !_processedUnits.Contains(u.Id) && !u.IsTeleport() && u.IsAlive() && !u.IsDying());
			foreach (var target in targets)
			{
				_battleEffectAbility.Caster.CheckSubAbilities(_battleEffectAbility.AbilityData, 0, target, false, 
					new List<int> { target.Id }, AbilityCastContext.Default);
				_processedUnits.Add(target.Id);
			}
		}


		/// <summary>
		/// Keeps a wave's due time and converts its PairFloat offset to a Vector2d.
		/// </summary>
		private class WaveParams
        {
			public WaveParams(double procTime, PairFloat rectOffset)
			{
				ProcTime = procTime;
				RectOffset = new Vector2d(rectOffset.X, rectOffset.Y);
			}
			
			public double ProcTime { get; private set; }
			public Vector2d RectOffset { get; private set; }
        }
	}
}
