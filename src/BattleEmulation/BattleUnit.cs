/*
 * Simulates one combat unit in a battle: its stats, its choice of attack target and movement
 * toward it, how it takes damage and healing, and its death. Init must run before InitStats,
 * because InitStats reads the default attack and its range that Init picks out. The battle loop
 * drives the unit through ProcessToAttackTarget, ProcessMove, ProcessLifetime and
 * ProcessEffectAbilities. Damage and SuddenDeath only mark the unit as dying, and
 * ProcessEffectAbilities finishes the death later, unless SuddenDeath is asked to finish it at
 * once. Changes of target are requested with a flag and applied on the next target update or when
 * the unit goes idle. Outcomes are reported through BattleCalculator.BattleTurns and
 * CheckActivateAbilities.
 */
using Sh;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units.Power;
using Sh.Units.Stats;
using System;
using System.Collections.Generic;
using System.Linq;
using UnitStatValue = Sh.Settings.UnitStatValue;

namespace BattleEmulation
{
	public class BattleUnit : BattleObject, IBattleUnit, IMovableObject
	{
		/// <summary>
		/// Per-stat values filled in from the FIGHTER stat's hidden-value table (the call with
		/// true). Other units read them through GetAntiStat as the attacker's side of the armor,
		/// dodge and crit formulas.
		/// </summary>
		private Dictionary<UnitStat, UnitStatValue> _antiStats;
		/// <summary>
		/// Extra per-stat values added on top of the current value by GetFullStat. HEALTH is never
		/// stored here.
		/// </summary>
		private Dictionary<UnitStat, UnitStatValue> _hiddenStats;
		/// <summary>
		/// Current stat values, rounded and clamped by SetCurStat. This and the other two stat maps
		/// are created in InitStats, so no stat getter may run before it.
		/// </summary>
		private Dictionary<UnitStat, UnitStatValue> _curStats;
		/// <summary>
		/// Extra damage ranges. CalculateDamage rolls every entry whose type matches the attack and
		/// adds the result, and InitStats also hands the list to DPSCalculator.
		/// </summary>
		private IList<VariableDamage> _damageModifiers;
		/// <summary>
		/// Destination last picked by UpdateAttackPos. Null means no destination is chosen yet,
		/// which makes ProcessToAttackTarget compute one even when the target stands still.
		/// </summary>
		private Vector2d? _attackTargetPos;
		private readonly LinearMovementController _movementController;
		/// <summary>
		/// Health scale reported by GetScaledToBaseHealth. Zero means health is reported unscaled.
		/// </summary>
		private int _baseHealth;
		/// <summary>
		/// Battle time at which the revive ban ends. Null when there is no ban, and
		/// ProcessEffectAbilities resets it to null once the time is reached.
		/// </summary>
		private double? _reviveBanEndTime;
		/// <summary>
		/// Set by BeginDeath. Cleared either when a REVIVE effect arrives or when CompleteDeath
		/// turns the unit Dead.
		/// </summary>
		private bool _isDying;
		/// <summary>
		/// A requested drop of the attack target. It is acted on later, by TryUpdateAttackTarget or
		/// when the unit enters Idle, and not at once.
		/// </summary>
		private bool _dropAttackTarget;
		/// <summary>
		/// The first DEFAULT_ATTACK ability found by Init.
		/// </summary>
		private BattleAbilityData _attackAbility;
		/// <summary>
		/// The last DEFAULT_ATTACK ability after the first one. AttackAbility switches to it while
		/// a DISARM effect is on the unit.
		/// </summary>
		private BattleAbilityData _disarmAttackAbility;

		/// <summary>
		/// Passed to the battle modifiers for cooldown and heal multipliers, and read by a target
		/// when it takes damage from this unit.
		/// </summary>
		public WeaponRole Role { get; private set; }

		/// <summary>
		/// Cap used by Heal and the denominator for health fractions. SetMaxHealth can change it,
		/// while DefaultMaxHealth keeps the value from InitStats.
		/// </summary>
		public int MaxHealth { get; private set; }

		public int DefaultMaxHealth { get; private set; }

		public double MoveSpeed { get; private set; }

		public DPSCalculator DPSCalculator { get; private set; }

		/// <summary>
		/// Starts at 1.0 in Init, is replaced by the default attack's Distance, and InitStats may
		/// raise it to twice the radius.
		/// </summary>
		private double AttackRange { get; set; }

		public bool Initial { get; private set; }

		public bool Healable { get; private set; }

		public bool CanMove { get; private set; }

		public BattleTarget AttackTarget { get; private set; }

		public IResurrector Resurrector { get; set; }

		public bool IsReviveBanned
		{
			get
			{
				// The ban still holds only while at least MathUtils.TimeTolerance of it remains.
				// For example, with an end time of 10.0 and a battle time of 9.99, it holds only
				// if the tolerance is at most 0.01.
				return _reviveBanEndTime != null && _reviveBanEndTime.Value - BattleTime >= MathUtils.TimeTolerance;
			}
		}

		public BattleAbilityData AttackAbility
		{
			get
			{
				// Falls back to the normal attack when the unit has no second default attack.
				BattleAbilityData attackAbility = _disarmAttackAbility != null ? _disarmAttackAbility : _attackAbility;
				// Without a DISARM effect this is always the first default attack. With one, it is
				// the disarm attack if Init found a second DEFAULT_ATTACK, and the normal attack
				// otherwise.
				return GetEffectAbilitiesByType(Ability.Types.Type.DISARM).Count > 0 ? attackAbility : _attackAbility;
			}
		}

		public BattleUnit(BattleCalculator battleCalculator) : base(battleCalculator)
		{
			// Created once per unit and reused, since InitStats only clears it.
			_movementController = new LinearMovementController(this, BattleCalculator);
		}

		public void Init(int id, int sourceId, int summonerId, Side side, IEnumerable<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> abilities, int wave, WeaponRole role, bool canMove, bool initial, bool healable, ILifetimeController lifetimeController)
		{
			base.Init(id, sourceId, summonerId, side, abilities, wave, lifetimeController);
			Role = role;
			// Default radius and range. InitStats may override the radius with the RADIUS stat,
			// and the loop below overrides the range with the attack's Distance.
			Radius = 0.5;
			CanMove = canMove;
			Initial = initial;
			Healable = healable;
			AttackRange = 1.0;
			// The first DEFAULT_ATTACK becomes the attack and sets AttackRange. Each later one
			// overwrites the disarm slot, so with three default attacks the third becomes the
			// disarm attack.
			foreach (BattleAbilityData battleAbilityData in AbilitiesData)
			{
				if (battleAbilityData.Ability.Type == Ability.Types.Type.DEFAULT_ATTACK)
				{
					if (_attackAbility == null)
					{
						_attackAbility = battleAbilityData;
						AttackRange = (double)_attackAbility.Ability.Distance;
					}
					else
					{
						_disarmAttackAbility = battleAbilityData;
					}
				}
			}
			// Done after the loop rather than inside it, so AbilitiesData is not changed while it
			// is being enumerated. This keeps the two default attacks out of the general ability
			// list, where AttackAbility exposes them.
			RemoveAbilityData(_attackAbility);
			RemoveAbilityData(_disarmAttackAbility);
		}

		public void InitStats(IUnitStatsProvider stats, IList<UnitStat> battleStatTypes, IList<VariableDamage> damageModifiers)
		{
			// The maximum comes from the base value with modifiers, while the current HEALTH below
			// comes from GetCurrent, so a unit can start below its maximum.
			MaxHealth = DefaultMaxHealth = stats.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();
			_damageModifiers = damageModifiers;
			_curStats = new Dictionary<UnitStat, UnitStatValue>();
			_hiddenStats = new Dictionary<UnitStat, UnitStatValue>();
			_antiStats = new Dictionary<UnitStat, UnitStatValue>();
			// Every listed stat type ends in SetCurStat, including RADIUS and FIGHTER, so those
			// two are stored as current stats as well as acting on Radius or the anti and hidden
			// maps.
			foreach (UnitStat unitStat in battleStatTypes)
			{
				double statValue = stats.GetCurrent(unitStat).AsDouble();
				switch (unitStat)
				{
				case UnitStat.RADIUS:
					Radius = statValue;
					break;
				case UnitStat.FIGHTER:
				{
					// The FIGHTER value is looked up twice: once with true to fill the anti-stat
					// map, and once with false to fill the hidden stats.
					IList<UnitStatValue> antiStatValues = BattleCalculator.DataProvider.StatData.GetHiddenStatValues(new UnitStatValue(unitStat, (float)statValue), true);
					foreach (UnitStatValue antiStatValue in antiStatValues)
					{
						this._antiStats[antiStatValue.Type] = antiStatValue;
					}
					IList<UnitStatValue> hiddenStatValues = BattleCalculator.DataProvider.StatData.GetHiddenStatValues(new UnitStatValue(unitStat, (float)statValue), false);
					foreach (UnitStatValue hiddenValue in hiddenStatValues)
					{
						this.SetHiddenStat(hiddenValue.Type, (double)hiddenValue.Value);
					}
					break;
				}
				case UnitStat.HEALTH:
					// Keeps a freshly initialised unit alive with at least 1 health, even if its
					// stats give it 0 or less.
					if (statValue < 1.0)
					{
						statValue = 1.0;
					}
					break;
				}
				SetCurStat(unitStat, statValue);
			}
			// Resets any movement left over from an earlier use of this unit object.
			_movementController.Clear();
			if (AttackAbility != null)
			{
				// The FIGHTER value is rounded to an int here, for example 2.6 becomes 3. This
				// reads the current stats, so it must run after the loop.
				DPSCalculator = new DPSCalculator(AttackAbility.AbilityEntry, BattleCalculator.DataProvider, (int)Math.Round(GetCurStat(UnitStat.FIGHTER)), GetCurStat(UnitStat.MAGIC), _damageModifiers);
			}
			// If the body is wider than the reach, the unit could never get within range, so the
			// range is widened. For example, a radius of 0.8 and a range of 0.5 give a new range
			// of 1.6.
			if (Radius - AttackRange > float.Epsilon)
			{
				PortableLog.Warning("AttackRange Too Low! : " + AttackRange + " Radius : " + Radius + " id : " + Id);
				AttackRange = Radius * 2.0;
			}
		}

		public void SetReviveBan(double banEndTime)
		{
			// A ban can only be extended, never shortened. With an end time of 10 stored, a call
			// with 8 is ignored and a call with 12 replaces it.
			if (_reviveBanEndTime == null || (_reviveBanEndTime != null && _reviveBanEndTime.Value <= banEndTime))
			{
				_reviveBanEndTime = new double?(banEndTime);
			}
		}

		public override void ProcessLifetime(double deltaTime)
		{
			// Lifetime counts down only while the unit is alive. On expiry, death is begun with no
			// source, so no ON_DEATH triggers fire, and it is finished in the next
			// ProcessEffectAbilities.
			if (IsAlive())
			{
				_lifetimeController.Process(deltaTime);
				if (_lifetimeController.IsExpired())
				{
					SuddenDeath(null, null, false);
				}
			}
		}

		public void ProcessMove(double time)
		{
			// The time is set before the alive check, so dead units still keep the clock current.
			SetCurTime(time);
			if (!IsAlive())
			{
				return;
			}
			_movementController.ProcessMove();
		}

		public override bool ProcessToAttackTarget(bool forceUpdatePos)
		{
			// A unit that is casting, dead, disabled or teleporting neither retargets nor moves.
			// It only reports whether it still holds a target.
			bool canAct = !AbilityInProgress() && IsAlive() && !IsDisabled() && !IsTeleport();
			if (canAct)
			{
				TryUpdateAttackTarget();
				if (CanMove)
				{
					if (NeedUpdateAttackPos())
					{
						// The current path is kept if a destination exists, no forced update was
						// asked for, and the target is alive and standing still. Otherwise a new
						// attack position is computed.
						if (_attackTargetPos != null && !forceUpdatePos && AttackTarget.TargetObject.IsAlive() && !AttackTarget.TargetObject.IsMoving())
						{
							return false;
						}
						UpdateAttackPos();
						// Both branches return false, because the unit is not yet in a position to
						// attack.
						return false;
					}
					else if (_curState != BattleObjectState.Idle && _curState != BattleObjectState.Teleport)
					{
						SetCurState(BattleObjectState.Idle);
					}
				}
			}
			return this.AttackTarget != null;
		}

		protected override BattleEffectAbility AddEffectAbility(BattleObject source, BattleAbilityData abilityData, BattleAbilityData dependedAbilityData, int dependedValue, List<int> targets, AbilityCastContext context)
		{
			// Returns null without creating anything when the ability's helper rejects this unit.
			if (!abilityData.Helper.CanProcessAbility(this))
			{
				return null;
			}
			double extraDuration = 0.0;
			if (abilityData.Ability.Type == Ability.Types.Type.REVIVE)
			{
				// A revive arriving while the unit is dying cancels the pending death, because
				// CompleteDeath acts only while _isDying is set.
				_isDying = false;
			}
			else if (abilityData.Ability.Type == Ability.Types.Type.DISABLE)
			{
				BattleUnit battleUnit = source as BattleUnit;
				double magicBonus = (battleUnit != null) ? BattleHelper.GetCalculatedMagicBonus(abilityData.Ability, battleUnit.GetCurStat(UnitStat.MAGIC), 1) : 0.0;
				// The caster's magic lengthens a disable and the context's DisableReduction
				// shortens it, and the result can be negative. For example, a base duration of 3,
				// a magic bonus of 1 and a reduction of 0.5 give an end time of BattleTime + 3.5.
				extraDuration = magicBonus - context.DisableReduction;
			}
			double endTime = BattleTime + abilityData.Helper.GetDuration() + extraDuration;
			BattleEffectAbility battleEffectAbility = new BattleEffectAbility(source, abilityData, dependedAbilityData, dependedValue, targets, endTime, context);
			if (ProcessEffectAbility(battleEffectAbility))
			{
				// Queued in the pending list instead of the active one. ProcessEffectAbilities
				// moves it over before its loop, so the list it walks is not changed during the
				// walk.
				_effectAbilitiesToAdd.Add(battleEffectAbility);
				battleEffectAbility.BattleAbility.Start();
				return battleEffectAbility;
			}
			return null;
		}

		public bool ShouldDelayTeleport(ref double abilityEndTime)
		{
			// Leaves abilityEndTime untouched when no ability is running.
			if (!AbilityInProgress())
			{
				return false;
			}
			abilityEndTime = _nextAbilityTime;
			// The teleport is delayed only when the running ability is a REVIVE. abilityEndTime is
			// filled in even when this returns false.
			return _curAbility != null && _curAbility.Ability != null && _curAbility.Ability.Type == Ability.Types.Type.REVIVE;
		}

		protected override BattleAbility CreateBattleAbility(Ability.Types.Type battleAbilityType)
		{
			// Maps each ability type to the class that runs it on a unit. Any type not listed
			// throws, so a new ability type needs a case here.
			switch (battleAbilityType)
			{
			case Ability.Types.Type.EMPTY:
				return new BattleAbilityEmpty();
			case Ability.Types.Type.CHANGE_HEALTH:
				return new BattleAbilityChangeHealth();
			case Ability.Types.Type.BUFF:
				return new BattleAbilityUnitBuff();
			case Ability.Types.Type.REVIVE:
				return new BattleAbilityRevive();
			case Ability.Types.Type.DISABLE:
				return new BattleAbilityDisable();
			case Ability.Types.Type.SUMMON:
				return new BattleAbilitySummon();
			case Ability.Types.Type.SHIELD:
				return new BattleAbilityShield();
			case Ability.Types.Type.TELEPORT:
				return new BattleAbilityTeleport();
			case Ability.Types.Type.CHANGE_ATTACK_TARGET:
				return new BattleAbilityChangeTarget();
			case Ability.Types.Type.STOP_EFFECTS:
				return new BattleAbilityStopEffects();
			case Ability.Types.Type.REFUND_SPELL:
				return new BattleAbilityRefundSpell();
			case Ability.Types.Type.SILENCE:
				return new BattleAbilitySilence();
			case Ability.Types.Type.INVERT_UNIT_SIDE:
				return new BattleAbilityInvertUnitSide();
			case Ability.Types.Type.SUBABILITY_WAVES:
				return new BattleAbilitySubabilityWaves();
			case Ability.Types.Type.FATAL_BONDS:
				return new BattleAbilityFatalBonds();
			case Ability.Types.Type.REVIVE_BAN:
				return new BattleAbilityReviveBan();
			case Ability.Types.Type.SUBABILITY_CUSTOM_APPLY:
				return new BattleAbilitySubabilityCustomApply();
			case Ability.Types.Type.INSTANT_COOLDOWN_SHIFT:
				return new BattleAbilityInstantCooldownShift();
			case Ability.Types.Type.IGNORE_TARGETING:
				return new BattleAbilityIgnoreTargeting();
			case Ability.Types.Type.BLINDNESS:
				return new BattleAbilityBlindness();
			case Ability.Types.Type.CHANGE_ARMOR:
				return new BattleAbilityChangeArmor();
			case Ability.Types.Type.CHANGE_ATTACK_DAMAGE:
				return new BattleAbilityChangeAttackDamage();
			case Ability.Types.Type.DISARM:
				return new BattleAbilityDisarm();
			default:
				throw new Exception("Unit doesn't know how to handle ability type " + battleAbilityType);
			}
		}

		protected override double GetAbilityCooldownMultiplier(int abilityId)
		{
			// The unit's attack uses only the multiplicative attack-cooldown buffs. Battle-wide
			// modifiers are not applied to it.
			if (AttackAbility != null && AttackAbility.ObjectAbilityId == abilityId)
			{
				return GetAttackCooldownMultiplier();
			}
			double cooldownMultiplier = 1.0;
			InvokeForEachEffectAbilityOfType(Ability.Types.Type.BUFF, delegate(BattleEffectAbility buff)
			{
				BuffAbilityEntry extension = buff.AbilityData.AbilityEntry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);
				if (extension.HasCooldownMultiplier)
				{
					// Buff cooldown multipliers add to 1.0. For example, buffs of -0.2 and -0.1
					// give 0.7, which is then scaled by the battle modifier for this side and
					// role.
					cooldownMultiplier += extension.CooldownMultiplier;
				}
			});
			return cooldownMultiplier * BattleCalculator.BattleModifiers.GetAbilityCooldownMultiplier(Side, Role);
		}

		private double GetAttackCooldownMultiplier()
		{
			double cooldownMultiplier = 1.0;
			InvokeForEachEffectAbilityOfType(Ability.Types.Type.BUFF, delegate(BattleEffectAbility buff)
			{
				BuffAbilityEntry extension = buff.AbilityData.AbilityEntry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);
				if (extension.HasAttackCooldownMultiplier)
				{
					// Attack cooldown multipliers multiply together instead. For example, 0.8 and
					// 0.5 give 0.4.
					cooldownMultiplier *= extension.AttackCooldownMultiplier;
				}
			});
			return cooldownMultiplier;
		}

		protected override void ProcessEffectAbilities()
		{
			// A ban with no more than the tolerance left is cleared here, before the effects run.
			if (_reviveBanEndTime != null && _reviveBanEndTime.Value - BattleTime <= MathUtils.TimeTolerance)
			{
				_reviveBanEndTime = null;
			}
			foreach (BattleEffectAbility item in _effectAbilitiesToAdd)
			{
				_effectAbilities.Add(item);
			}
			_effectAbilitiesToAdd.Clear();
			// Indexed loop over the active list. It stops as soon as an effect begins the unit's
			// death, so later effects do not act on a dying unit.
			for (int i = 0; i < _effectAbilities.Count; i++)
			{
				ProcessEffectAbility(_effectAbilities[i]);
				if (_isDying)
				{
					break;
				}
			}
			// Death is finished only after completed abilities are stopped, so an effect that
			// ended in this tick is cleaned up first.
			StopCompletedAbilities();
			CompleteDeath();
		}

		private void CompleteDeath()
		{
			// Runs at most once per death. Nothing happens unless death was begun, and nothing
			// happens again once the state is already Dead.
			if (!_isDying || _curState == BattleObjectState.Dead)
			{
				return;
			}
			_isDying = false;
			StopAllAbilities();
			AbortPendingAbilities();
			// Health is forced to 0 again, in case something raised it between BeginDeath and now.
			// The Dead state then makes SetCurState call UnitDie.
			SetCurStat(UnitStat.HEALTH, 0.0);
			SetCurState(BattleObjectState.Dead);
		}

		public void SetMaxHealth(int maxHealth)
		{
			MaxHealth = maxHealth;
			// The new cap is reported to the turn log. Current health is not adjusted here.
			BattleCalculator.BattleTurns.UnitMaxHealthChanged(Id, MaxHealth);
		}

		public int GetScaledToBaseHealth()
		{
			// With no base health set, the raw health is returned unscaled.
			int health = (int)Math.Round(GetCurStat(UnitStat.HEALTH));
			if (_baseHealth == 0)
			{
				return health;
			}
			if (health == 0)
			{
				return 0;
			}
			// Scales the health fraction onto _baseHealth. For example, 50 of 200 health with a
			// base of 1000 gives 250.
			double healthFraction = (double)health / (double)MaxHealth;
			int scaledHealth = (int)Math.Round((double)_baseHealth * healthFraction);
			// The lower bound of 1 means a living unit never reports 0. For example, 1 of 1000
			// health with a base of 100 scales to 0.1, which rounds to 0 and is raised to 1.
			return MathUtils.Clamp(scaledHealth, 1, _baseHealth);
		}

		public void SetBaseHealth(int health)
		{
			_baseHealth = health;
		}

		public double GetAntiStat(UnitStat type)
		{
			UnitStatValue unitStatValue;
			// Stats never set read as 0, both here and in the two getters below.
			if (!_antiStats.TryGetValue(type, out unitStatValue))
			{
				return 0.0;
			}
			return unitStatValue.Value;
		}

		public double GetCurStat(UnitStat type)
		{
			UnitStatValue unitStatValue;
			if (!_curStats.TryGetValue(type, out unitStatValue))
			{
				return 0.0;
			}
			return unitStatValue.Value;
		}

		public double GetHiddenStat(UnitStat type)
		{
			UnitStatValue unitStatValue;
			if (!_hiddenStats.TryGetValue(type, out unitStatValue))
			{
				return 0.0;
			}
			return unitStatValue.Value;
		}

		/// <summary>
		/// Hidden values add to the visible ones, for example 20 current armor and 5 hidden armor
		/// give 25. Armor, crit chance and dodge use this sum.
		/// </summary>
		public double GetFullStat(UnitStat type)
		{
			double fullStat = GetCurStat(type);
			fullStat += GetHiddenStat(type);
			return fullStat;
		}

		public void SetHiddenStat(UnitStat type, double value)
		{
			// Negative values are stored as 0, and HEALTH is silently ignored, so health can only
			// change through SetCurStat.
			if (value < 0.0)
			{
				value = 0.0;
			}
			if (type == UnitStat.HEALTH)
			{
				return;
			}
			_hiddenStats[type] = new UnitStatValue(type, (float)value);
		}

		public double SetCurStat(UnitStat type, double value)
		{
			// Values are clamped at 0, HEALTH is rounded to a whole number and other stats to
			// three decimals. For example, 12.3456 speed is stored as 12.346 and 99.6 health as
			// 100.
			if (value < 0.0)
			{
				value = 0.0;
			}
			value = Math.Round(value, (type == UnitStat.HEALTH) ? 0 : 3);
			// Stored as float. The double returned below is the rounded value before that cast.
			_curStats[type] = new UnitStatValue(type, (float)value);
			if (type == UnitStat.SPEED)
			{
				// A speed change has to reach the movement controller, which otherwise keeps using
				// the old speed for the current move.
				_movementController.MarkSpeedDirty();
				MoveSpeed = value;
			}
			return value;
		}

		public bool IsDying()
		{
			return _isDying;
		}

		public void MoveTo(Vector2d targetPos)
		{
			_movementController.MoveTo(targetPos);
		}

		private int AbsorbDamage(DamageType damageType, int damageValue)
		{
			// Each active shield in turn reduces what is left of the damage. A relative entry cuts
			// by a fraction, and an absolute entry soaks up to its remaining capacity.
			InvokeForEachEffectAbilityOfType(Ability.Types.Type.SHIELD, delegate(BattleEffectAbility effectAbility)
			{
				List<DamageValueModifier> reducedModifiers = new List<DamageValueModifier>();
				ShieldAbilityEntry extension = effectAbility.AbilityData.AbilityEntry.GetExtension<ShieldAbilityEntry>(ShieldAbilityEntry.Ext);
				int activeEntryCount = extension.AbsorbDamageList.Count;
				foreach (DamageValueModifier damageValueModifier in extension.AbsorbDamageList)
				{
					ValueModifier damageModifier = new ValueModifier((damageValueModifier.DamageModifier.HasAbsolute) ? new int?(damageValueModifier.DamageModifier.Absolute) : null, (damageValueModifier.DamageModifier.HasRelative) ? new float?(damageValueModifier.DamageModifier.Relative) : null, damageValueModifier.DamageModifier.AbsoluteRandom, (damageValueModifier.DamageModifier.HasDepended) ? new bool?(damageValueModifier.DamageModifier.Depended) : null, damageValueModifier.DamageModifier.RelativeRandom);
					if (damageType == damageValueModifier.Type)
					{
						if (damageModifier.HasRelative)
						{
							// A relative entry takes precedence over an absolute one on the same
							// entry. For example, a relative value of 0.25 turns 40 damage into
							// 30.
							damageValue = (int)Math.Round((double)damageValue * (1.0 - (double)damageModifier.Relative));
						}
						else if (damageModifier.HasAbsolute)
						{
							int absolute = damageModifier.Absolute;
							// For example, an absolute capacity of 30 against 50 damage absorbs
							// 30, passes on 20, and leaves 0 capacity.
							int absorbed = (damageValue > absolute) ? absolute : damageValue;
							damageValue -= absorbed;
							damageModifier = new ValueModifier(new int?(absolute - absorbed), damageModifier.HasRelative ? new float?(damageModifier.Relative) : null, damageModifier.AbsoluteRandom, damageModifier.HasDepended ? new bool?(damageModifier.Depended) : null, damageModifier.RelativeRandom);
						}
					}
					// An entry counts as spent once its absolute capacity is 0 or less. An entry
					// with no absolute value is never counted as spent.
					if (damageModifier.HasAbsolute && damageModifier.Absolute <= 0)
					{
						activeEntryCount--;
					}
					reducedModifiers.Add(new DamageValueModifier(damageValueModifier.Type, damageModifier));
				}
				// The shield stops only when every entry is spent, so a shield holding a relative
				// entry stays active until it ends some other way.
				if (activeEntryCount == 0)
				{
					effectAbility.BattleAbility.Stop();
				}
				ShieldAbilityEntry reducedShield = new ShieldAbilityEntry(reducedModifiers);
				// The shield's entry is rebuilt with the reduced capacities and swapped into the
				// ability data, so the next hit sees what remains.
				AbilityEntry reducedEntry = new AbilityEntry(effectAbility.AbilityData.AbilityEntry.AbilityId, effectAbility.AbilityData.AbilityEntry.SubAbilitiesList, effectAbility.AbilityData.AbilityEntry.HasUseChance ? new float?(effectAbility.AbilityData.AbilityEntry.UseChance) : null, effectAbility.AbilityData.AbilityEntry.HasCooldown ? new float?(effectAbility.AbilityData.AbilityEntry.Cooldown) : null);
				reducedEntry.SetExtension<ShieldAbilityEntry>(ShieldAbilityEntry.Ext, reducedShield);
				effectAbility.AbilityData.AbilityEntry = reducedEntry;
			});
			return damageValue;
		}

		public override bool DamageBypassesArmor()
		{
			return false;
		}

		public int Damage(BattleObject source, BattleAbilityData abilityData, DamageEntry damageEntry)
		{
			BattleUnit battleUnit = source as BattleUnit;
			int damageValue = damageEntry.Value;
			// Armor applies unless the damage entry bypasses it. When the source is not a unit, no
			// anti-armor is passed on.
			if (!damageEntry.BypassArmor)
			{
				damageValue = CorrectDamageByArmor(damageEntry.Type, damageValue, battleUnit);
			}
			WeaponRole role = (battleUnit != null) ? battleUnit.Role : WeaponRole.UNKNOWN_ROLE;
			// Math.Round to four decimals and then the int cast, which truncates. For example,
			// 12.7 becomes 12.
			damageValue = (int)Math.Round((double)damageValue * BattleCalculator.BattleModifiers.GetGlobalDamageMultiplier(damageEntry.Type, source.Side, role) * BattleCalculator.BattleModifiers.GetConsecutiveWinDebuffMultiplier(Side, false), 4);
			// Every hit does at least 1 damage before shields, though a shield may still absorb
			// that 1.
			if (damageValue == 0)
			{
				damageValue = 1;
			}
			ChangeHealthAbility extension = abilityData.Ability.GetExtension<ChangeHealthAbility>(ChangeHealthAbility.Ext);
			IList<ChangeHealthAbility.Types.Feature> featuresList;
			if (extension != null) {
				featuresList = extension.FeaturesList;
			} else {
				featuresList = new List<ChangeHealthAbility.Types.Feature>();
			}
			if (featuresList.Contains(ChangeHealthAbility.Types.Feature.MORTAL_DAMAGE))
			{
				// Mortal damage equals the current health, and it skips shields and the
				// receive-damage triggers below.
				damageValue = (int)Math.Round(GetCurStat(UnitStat.HEALTH));
			}
			int hitValue = damageValue;
			if (!featuresList.Contains(ChangeHealthAbility.Types.Feature.IGNORE_SHIELD_DAMAGE) && !featuresList.Contains(ChangeHealthAbility.Types.Feature.MORTAL_DAMAGE))
			{
				hitValue = AbsorbDamage(damageEntry.Type, damageValue);
			}
			// The absorbed amount is computed before the cap to current health, so absorption is
			// reported in full while overkill is not.
			int absorbedValue = damageValue - hitValue;
			int health = (int)Math.Round(GetCurStat(UnitStat.HEALTH));
			// Caps the damage at current health, so the reported hit, FATAL_BONDS and the triggers
			// never exceed what the unit had.
			if (health < hitValue)
			{
				hitValue = health;
			}
			if (hitValue > 0 && damageEntry.CanReflect)
			{
				InvokeForEachEffectAbilityOfType(Ability.Types.Type.FATAL_BONDS, delegate(BattleEffectAbility effectAbility)
				{
					((BattleAbilityFatalBonds)effectAbility.BattleAbility).ApplyDamage(source, damageEntry.Type, hitValue);
				});
			}
			health -= hitValue;
			SetCurStat(UnitStat.HEALTH, (double)health);
			Damage damage = new Damage(damageEntry.Type, hitValue, new bool?(damageEntry.IsCritical));
			// A HIT event is always sent, even for 0 damage. An ABSORB event follows only when a
			// shield took something.
			BattleCalculator.BattleTurns.ApplyDamageEffect(source.Id, Id, abilityData, AbilityResultAction.Types.Result.HIT, damage);
			if (damageEntry.IsCharged)
			{
				BattleCalculator.BattleTurns.ShowCustomEffectOnTarget(this, CustomEffectType.CHARGED_ATTACK);
			}
			if (absorbedValue > 0)
			{
				Damage absorbedDamage = new Damage(damageEntry.Type, absorbedValue, new bool?(damageEntry.IsCritical));
				BattleCalculator.BattleTurns.ApplyDamageEffect(source.Id, Id, abilityData, AbilityResultAction.Types.Result.ABSORB, absorbedDamage);
			}
			if (hitValue > 0 && !featuresList.Contains(ChangeHealthAbility.Types.Feature.MORTAL_DAMAGE))
			{
				BattleCalculator.CheckActivateAbilities(ActivateType.RECEIVE_DAMAGE, abilityData, source, this, hitValue, null, AbilityCastContext.Default);
				if (damage.Type == DamageType.PHYSICAL)
				{
					BattleCalculator.CheckActivateAbilities(ActivateType.RECEIVE_PHYSICAL_DAMAGE, abilityData, source, this, hitValue, null, AbilityCastContext.Default);
				}
				else if (damage.Type == DamageType.MAGICAL)
				{
					BattleCalculator.CheckActivateAbilities(ActivateType.RECEIVE_MAGICAL_DAMAGE, abilityData, source, this, hitValue, null, AbilityCastContext.Default);
				}
			}
			// Health is read again because the triggers above may have changed it. Death begins
			// only at exactly 0, and only for a living unit that is not already dying.
			health = (int)Math.Round(GetCurStat(UnitStat.HEALTH));
			if (health == 0 && IsAlive() && !IsDying())
			{
				BeginDeath(source, abilityData);
			}
			return hitValue;
		}

		private int CorrectDamageByArmor(DamageType damageType, int damageValue, BattleUnit curUnit)
		{
			// Full armor for the damage type, then CHANGE_ARMOR effects: their relative changes
			// are summed and applied first, then the summed absolute changes.
			double armor = (damageType == DamageType.PHYSICAL) ? GetFullStat(UnitStat.PHYSICAL_ARMOR) : GetFullStat(UnitStat.MAGICAL_ARMOR);
			int absoluteChange = 0;
			double relativeChange = 0.0;
			List<BattleEffectAbility> effectAbilitiesByType = GetEffectAbilitiesByType(Ability.Types.Type.CHANGE_ARMOR);
			foreach (BattleEffectAbility battleEffectAbility in effectAbilitiesByType)
			{
				ChangeArmorAbilityEntry extension = battleEffectAbility.AbilityData.AbilityEntry.GetExtension<ChangeArmorAbilityEntry>(ChangeArmorAbilityEntry.Ext);
				if (extension.ChangeValue.HasAbsolute)
				{
					absoluteChange += extension.ChangeValue.Absolute;
				}
				if (extension.ChangeValue.HasRelative)
				{
					relativeChange += extension.ChangeValue.Relative;
				}
			}
			armor += armor * relativeChange;
			armor += (double)absoluteChange;
			double antiArmor = 0.0;
			if (curUnit != null)
			{
				antiArmor = ((damageType == DamageType.PHYSICAL) ? curUnit.GetAntiStat(UnitStat.PHYSICAL_ARMOR) : curUnit.GetAntiStat(UnitStat.MAGICAL_ARMOR));
			}
			int result = damageValue;
			// Armor matters only when it exceeds the attacker's anti-armor, and damage is scaled
			// by their ratio. For example, armor 100 and anti-armor 60 turn 50 damage into 30. A
			// source that is not a unit has anti-armor 0, so any positive armor rounds the damage
			// to 0 here, and Damage then raises it to 1.
			if (antiArmor < armor)
			{
				double damageScale = antiArmor / armor;
				result = (int)Math.Round((double)damageValue * damageScale);
			}
			return result;
		}

		public int Heal(BattleObject source, BattleAbilityData abilityData, int healValue)
		{
			// Heal and win-streak multipliers are applied before the cap, so the cap limits the
			// final amount.
			healValue = (int)Math.Round((double)healValue * BattleCalculator.BattleModifiers.GetConsecutiveWinDebuffMultiplier(Side, true) * BattleCalculator.BattleModifiers.GetHealMultiplier(Side, Role));
			int health = (int)Math.Round(GetCurStat(UnitStat.HEALTH));
			if (health + healValue > MaxHealth)
			{
				healValue = MaxHealth - health;
			}
			health += healValue;
			SetCurStat(UnitStat.HEALTH, (double)health);
			// The heal event is sent even when healValue is 0. Heal triggers fire only for a
			// positive amount.
			BattleCalculator.BattleTurns.ApplyHealEffect(source.Id, Id, abilityData, healValue);
			if (healValue > 0)
			{
				BattleCalculator.CheckActivateAbilities(ActivateType.RECEIVE_HEAL, abilityData, source, this, healValue, null, AbilityCastContext.Default);
			}
			return healValue;
		}

		private bool NeedUpdateAttackPos()
		{
			// A new position is needed when the target is out of reach at AttackRange, or when the
			// zone check rejects the unit's current position.
			return AttackTarget != null && (!CanReachObject(AttackTarget.TargetObject, AttackRange) || !BattleCalculator.CanStayInZone(new int?(Id), CurPos, Radius, 1.25));
		}

		private void UpdateAttackPos()
		{
			if (!CanMove)
			{
				return;
			}
			if (AttackTarget == null || AttackTarget.TargetObject == null)
			{
				return;
			}
			_attackTargetPos = new Vector2d?(BattleCalculator.GetAttackPos(Id, Radius, AttackRange, CurPos, AttackTarget.TargetObject.CurPos, AttackTarget.TargetObject.Radius));
			MoveTo(_attackTargetPos.Value);
		}

		private void TryUpdateAttackTarget()
		{
			// A drop requested through DropAttackTarget takes effect here, before the retarget
			// checks.
			if (_dropAttackTarget)
			{
				_dropAttackTarget = false;
				AttackTarget = null;
				_attackTargetPos = null;
			}
			if (AttackTarget != null && AttackTarget.TargetObject.IsAlive() && !AttackTarget.TargetObject.IsTeleport())
			{
				// Only the first target setting of the attack is consulted. While the unit is
				// moving, targeting that is not RANDOM switches to a candidate that is strictly
				// closer than the current target.
				TargetSettings targetSettings = AttackAbility.Ability.TargetSettingsList[0];
				if (IsMoving() && targetSettings.Type != TargetType.RANDOM)
				{
					BattleTarget battleTarget = BattleTargetingHelper.FindTarget(BattleCalculator, this, null, null, AttackAbility.Ability, AttackAbility.AbilityEntry, double.PositiveInfinity, false);
					if (battleTarget != null && battleTarget != AttackTarget)
					{
						double currentTargetDistance = (AttackTarget.TargetObject.CurPos - CurPos).magnitude;
						double newTargetDistance = (battleTarget.TargetObject.CurPos - CurPos).magnitude;
						if (newTargetDistance < currentTargetDistance)
						{
							SetNewAttackTarget(battleTarget);
							// The method returns only if the switch left a target. Otherwise the
							// fallback search below runs.
							if (AttackTarget != null)
							{
								return;
							}
						}
					}
				}
			}
			// This branch requires AttackAbility to be non-null, and it searches with unlimited
			// range whenever there is no target or the target is dead or teleporting.
			if (AttackTarget == null || !AttackTarget.TargetObject.IsAlive() || AttackTarget.TargetObject.IsTeleport())
			{
				BattleTarget attackTarget = BattleTargetingHelper.FindTarget(BattleCalculator, this, null, null, AttackAbility.Ability, AttackAbility.AbilityEntry, double.PositiveInfinity, false);
				SetNewAttackTarget(attackTarget);
			}
		}

		protected override void InitAbility()
		{
			base.InitAbility();
			// The default attack fills the slot only when the base class picked no ability and the
			// attack is off cooldown. The attack is aimed at the current attack target.
			if (_curAbility == null && !IsAbilityOnCooldown(AttackAbility.ObjectAbilityId))
			{
				_curAbility = AttackAbility;
				AbilityTarget = AttackTarget;
			}
		}

		protected override bool ApplyAbilityEffectOnTarget(BattleObject targetObject, BattleAbilityData abilityData, BattleAbilityData dependedAbilityData, int dependedValue, List<int> targets, bool isMainTarget, AbilityCastContext context)
		{
			bool applied = base.ApplyAbilityEffectOnTarget(targetObject, abilityData, dependedAbilityData, dependedValue, targets, isMainTarget, context);
			if (applied)
			{
				TryApplyResurrector(abilityData, targetObject);
			}
			return applied;
		}

		protected override bool CheckAttackDodged(BattleUnit targetUnit)
		{
			// The roll is drawn before the chance is known, so each call takes exactly one value
			// from SyncedRandom whatever the outcome.
			double roll = BattleCalculator.SyncedRandom.RangeNormalized();
			double targetAntiDodge = targetUnit.GetAntiStat(UnitStat.DODGE);
			double adjustedAntiDodge = targetAntiDodge * (1.0 - targetUnit.GetAntiStat(UnitStat.CRITICAL_CHANCE) / (targetUnit.GetAntiStat(UnitStat.CRITICAL_CHANCE) + targetUnit.GetCurStat(UnitStat.DODGE)));
			double attackerAntiDodge = GetAntiStat(UnitStat.DODGE);
			// For example: a target with anti-dodge 40, anti-crit 20 and current dodge 20 gets a
			// factor of 0.5, giving 20; adding hidden dodge 30 gives 50. An attacker anti-dodge of
			// 40 then gives a dodge chance of 1 - 0.8 = 0.2. A chance of 0 or less never dodges.
			double dodgeChance = 1.0 - attackerAntiDodge / (targetUnit.GetHiddenStat(UnitStat.DODGE) + adjustedAntiDodge);
			return dodgeChance > 0.0 && roll <= dodgeChance;
		}

		protected override bool CheckAttackMissed(IList<BattleEffectAbility> sourceEffects)
		{
			using (IEnumerator<BattleEffectAbility> enumerator = sourceEffects.GetEnumerator())
			{
				// Each blindness effect rolls on its own. The first success means a miss and ends
				// the rolling, so the number of values drawn depends on the order of the effects.
				while (enumerator.MoveNext())
				{
					BattleEffectAbility blindnessEffect = enumerator.Current;
					if (blindnessEffect.AbilityData.Ability.Type != Ability.Types.Type.BLINDNESS)
					{
						continue;
					}
					BlindnessAbilityEntry extension = blindnessEffect.AbilityData.AbilityEntry.GetExtension<BlindnessAbilityEntry>(BlindnessAbilityEntry.Ext);
					double roll = BattleCalculator.SyncedRandom.RangeNormalized();
					if (roll < (double)extension.MissChance)
					{
						return true;
					}
				}
			}
			return false;
		}

		public override int CalculateDamage(BattleUnit targetUnit, VariableDamage variableDamage, BattleAbilityData abilityData, IList<BattleEffectAbility> sourceEffects, out bool crit, out bool charged)
		{
			double roll = BattleCalculator.SyncedRandom.RangeNormalized();
			double fullStat = GetFullStat(UnitStat.CRITICAL_CHANCE);
			double antiStat = targetUnit.GetAntiStat(UnitStat.CRITICAL_CHANCE);
			// For example, a full crit chance of 50 against a target anti-crit of 20 gives 1 - 0.4
			// = 0.6. The crit roll is drawn first, then the base damage, then one roll for each
			// matching modifier.
			double critChance = 1.0 - antiStat / fullStat;
			crit = (critChance > 0.0 && roll <= critChance);
			int damage = BattleCalculator.SyncedRandom.Range(variableDamage.ValueRange.Min, variableDamage.ValueRange.Max);
			int modifiersDamage = 0;
			foreach (VariableDamage damageModifier in _damageModifiers)
			{
				if (damageModifier.Type == variableDamage.Type)
				{
					modifiersDamage += BattleCalculator.SyncedRandom.Range(damageModifier.ValueRange.Min, damageModifier.ValueRange.Max);
				}
			}
			damage += modifiersDamage;
			// Attack damage changes apply before the crit multiplier, so the crit scales them too.
			damage = ApplyAttackDamageChanges(damage, sourceEffects);
			if (crit)
			{
				DefaultAttackAbility attackExtension = AttackAbility.Ability.GetExtension<DefaultAttackAbility>(DefaultAttackAbility.Ext);
				DefaultAttackAbilityEntry attackEntryExtension = AttackAbility.AbilityEntry.GetExtension<DefaultAttackAbilityEntry>(DefaultAttackAbilityEntry.Ext);
				double defaultAttackAbilityCriticalMultiplier = BattleCalculator.DataProvider.AbilityData.GetDefaultAttackAbilityCriticalMultiplier(attackExtension, attackEntryExtension);
				double buffCritMultiplierBonus = 0.0;
				InvokeForEachEffectAbilityOfType(Ability.Types.Type.BUFF, delegate(BattleEffectAbility e)
				{
					BuffAbilityEntry buffEntry = e.AbilityData.AbilityEntry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);
					if (buffEntry.HasCritMultiplierBonus)
					{
						buffCritMultiplierBonus += buffEntry.CritMultiplierBonus;
					}
				});
				// The crit multiplier is the attack's own multiplier plus the sum of all buff crit
				// bonuses. For example, 1.5 plus 0.25 on 40 damage gives 70.
				damage = (int)Math.Round((double)damage * (defaultAttackAbilityCriticalMultiplier + buffCritMultiplierBonus));
			}
			damage = ApplyBuffDamageBonus(damage, targetUnit, sourceEffects, out charged);
			if (variableDamage.Type == DamageType.MAGICAL)
			{
				damage += BattleHelper.GetCalculatedMagicBonus(abilityData.Ability, GetCurStat(UnitStat.MAGIC));
			}
			// Damage is floored at 0 after every bonus, including the flat magic bonus for magical
			// attacks.
			damage = ((damage >= 0) ? damage : 0);
			return damage;
		}

		private int ApplyBuffDamageBonus(int curDamage, BattleUnit targetUnit, IEnumerable<BattleEffectAbility> sourceEffects, out bool charged)
		{
			double damageMultiplier = 1.0;
			double magicBonus = 0.0;
			double absoluteBonus = 0.0;
			double healthDependedBonus = 0.0;
			charged = false;
			foreach (BattleEffectAbility battleEffectAbility in sourceEffects)
			{
				if (battleEffectAbility.AbilityData.Ability.Type != Ability.Types.Type.BUFF)
				{
					continue;
				}
				BuffAbilityEntry extension = battleEffectAbility.AbilityData.AbilityEntry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);
				// Only buffs with a damage modifier or a damage multiplier add their caster's
				// magic bonus. When both are present, the modifier is used and the multiplier is
				// ignored.
				if (extension.HasDamageModifier || extension.HasDamageMultiplier)
				{
					if (extension.HasDamageModifier)
					{
						if (extension.DamageModifier.HasRelative)
						{
							damageMultiplier += (double)extension.DamageModifier.Relative;
						}
						if (extension.DamageModifier.HasAbsolute)
						{
							absoluteBonus += (double)extension.DamageModifier.Absolute;
						}
					}
					else if (extension.HasDamageMultiplier)
					{
						damageMultiplier += extension.DamageMultiplier;
					}
					if (battleEffectAbility.AbilityData.Ability.HasMagicBonusModifier)
					{
						BattleUnit battleUnit = battleEffectAbility.Caster as BattleUnit;
						if (battleUnit != null)
						{
							magicBonus += (double)BattleHelper.GetCalculatedMagicBonus(battleEffectAbility.AbilityData.Ability, battleUnit.GetCurStat(UnitStat.MAGIC));
						}
					}
				}
				if (extension.HasTargetHealthDependedDamageBonus)
				{
					ValueModifier min = extension.TargetHealthDependedDamageBonus.Min;
					ValueModifier max = extension.TargetHealthDependedDamageBonus.Max;
					double minBonus = min.HasAbsolute ? ((double)min.Absolute) : (min.Relative * (double)curDamage);
					double maxBonus = max.HasAbsolute ? ((double)max.Absolute) : (max.Relative * (double)curDamage);
					double healthFraction = targetUnit.GetCurStat(UnitStat.HEALTH) / (double)targetUnit.MaxHealth;
					// Interpolates between the minimum and maximum bonus by the target's health
					// fraction. For example, min 0, max 10 and a target at 50 of 100 health give
					// 5.
					healthDependedBonus += minBonus + (maxBonus - minBonus) * healthFraction;
				}
				if (battleEffectAbility.AbilityData.Ability.GetExtension<BuffAbility>(BuffAbility.Ext).ChargeAttack)
				{
					charged = true;
				}
			}
			double huntersMarkBonus = 0.0;
			targetUnit.InvokeForEachEffectAbilityOfType(Ability.Types.Type.BUFF, delegate(BattleEffectAbility effectAbility)
			{
				BuffAbilityEntry markEntry = effectAbility.AbilityData.AbilityEntry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);
				if (markEntry.HasHuntersMark)
				{
					// A hunter's mark on the target gives one bonus to its own caster and another
					// to everyone else. An absolute value wins over a relative one, and a relative
					// value is taken from the damage before multipliers.
					ValueModifier valueModifier = (this == effectAbility.Caster) ? markEntry.HuntersMark.Source : markEntry.HuntersMark.Others;
					if (valueModifier.HasAbsolute)
					{
						huntersMarkBonus += (double)valueModifier.Absolute;
						return;
					}
					if (valueModifier.HasRelative)
					{
						huntersMarkBonus += (double)curDamage * (double)valueModifier.Relative;
					}
				}
			});
			// Relative multipliers apply to curDamage, and the flat bonuses are added after. The
			// final int cast truncates.
			return (int)Math.Round((double)curDamage * damageMultiplier + absoluteBonus + magicBonus + huntersMarkBonus + healthDependedBonus, 4);
		}

		private int ApplyAttackDamageChanges(int damage, IList<BattleEffectAbility> sourceEffects)
		{
			foreach (BattleEffectAbility battleEffectAbility in sourceEffects)
			{
				if (battleEffectAbility.AbilityData.Ability.Type != Ability.Types.Type.CHANGE_ATTACK_DAMAGE)
				{
					continue;
				}
				BattleAbilityChangeAttackDamage battleAbilityChangeAttackDamage = battleEffectAbility.BattleAbility as BattleAbilityChangeAttackDamage;
				// Each change is computed from the damage as already changed by the earlier
				// effects, so their order matters.
				damage += battleAbilityChangeAttackDamage.GetAttackDamageChange(damage);
			}
			return damage;
		}

		public void SuddenDeath(BattleObject source, BattleAbilityData abilityData, bool immediate)
		{
			SetCurStat(UnitStat.HEALTH, 0.0);
			// Unlike Damage, this does not check whether the unit is already dying or dead.
			BeginDeath(source, abilityData);
			if (immediate)
			{
				// With immediate false, the unit stays in the dying state until the next
				// ProcessEffectAbilities.
				CompleteDeath();
			}
		}

		private void BeginDeath(BattleObject source, BattleAbilityData abilityData)
		{
			_isDying = true;
			// Clears every target and the current ability, so nothing in the rest of this tick
			// acts for a dying unit.
			AttackTarget = null;
			AbilityTarget = null;
			_curAbility = null;
			_attackTargetPos = null;
			StopAllAbilities();
			AbortPendingAbilities();
			BattleCalculator.TryDropResurrectors();
			// ON_DEATH triggers fire only when there is a source. Lifetime expiry passes null, so
			// it fires none.
			if (source != null)
			{
				BattleCalculator.CheckActivateAbilities(ActivateType.ON_DEATH, abilityData, source, this, 0, null, AbilityCastContext.Default);
			}
		}

		public override void SetCurState(BattleObjectState state)
		{
			// The previous state is kept so that effects tied to entering or leaving a state fire
			// only on an actual change.
			BattleObjectState curState = _curState;
			base.SetCurState(state);
			if (_curState != curState)
			{
				if (_curState == BattleObjectState.Idle)
				{
					// A pending drop goes through SetNewAttackTarget, so buffs that reset on a
					// target change are stopped.
					if (_dropAttackTarget)
					{
						_dropAttackTarget = false;
						SetNewAttackTarget(null);
					}
					BattleCalculator.UpdateTargetsRequired();
				}
				// Leaving Move reports the end of the move and clears the movement controller.
				if (curState == BattleObjectState.Move)
				{
					BattleCalculator.OnUnitMoveDone(Id, CurPos, false);
					_movementController.Clear();
				}
			}
			// Sent on every call that leaves the unit in Move, not only on entering it. This lets
			// a changed direction or speed be reported again.
			if (_curState == BattleObjectState.Move)
			{
				BattleCalculator.BattleTurns.MoveBegin(Id, CurPos, _movementController.MoveDirection, MoveSpeed, false);
			}
			else if (_curState == BattleObjectState.Dead)
			{
				// UnitDie is called only on the change into Dead, never on a repeated Dead.
				if (curState != BattleObjectState.Dead)
				{
					BattleCalculator.UnitDie(this);
				}
			}
			else if (_curState == BattleObjectState.Disabled)
			{
				BattleCalculator.TryDropResurrectors();
			}
		}

		private void SetNewAttackTarget(BattleTarget attackTarget)
		{
			BattleObject oldTargetObject = (AttackTarget != null) ? AttackTarget.TargetObject : null;
			BattleObject newTargetObject = (attackTarget != null) ? attackTarget.TargetObject : null;
			// Buffs with ResetOnTargetChange stop only when the target object really changes,
			// including to or from null. The stored destination is cleared either way.
			if (newTargetObject != oldTargetObject)
			{
				InvokeForEachEffectAbilityOfType(Ability.Types.Type.BUFF, delegate(BattleEffectAbility abil)
				{
					BuffAbility extension = abil.AbilityData.Ability.GetExtension<BuffAbility>(BuffAbility.Ext);
					if (extension.ResetOnTargetChange && abil.BattleAbility != null)
					{
						StopEffectAbility(abil);
					}
				});
			}
			AttackTarget = attackTarget;
			_attackTargetPos = null;
		}

		public void DropAttackTarget()
		{
			// Only raises a flag. The target stays in place until the next TryUpdateAttackTarget
			// or the next entry into Idle.
			_dropAttackTarget = true;
		}

		public void InverseSide()
		{
			// The unit and the units attacking it drop their targets, so all of them pick new
			// targets after the side flip. RecoverSide below does the same in reverse order.
			DropAttackTarget();
			DropAttackersTargets();
			_sideWrapper.InverseSide();
		}

		public void RecoverSide()
		{
			_sideWrapper.RecoverSide();
			DropAttackersTargets();
			DropAttackTarget();
		}

		public void DropAttackersTargets()
		{
			List<BattleUnit> attackers = GetAttackers();
			foreach (BattleUnit battleUnit in attackers)
			{
				battleUnit.DropAttackTarget();
			}
		}

		public override void StopMovement()
		{
			if (!IsAlive())
			{
				return;
			}
			// Teleport effects are aborted before the base class stops movement. Dead units are
			// left untouched.
			List<BattleEffectAbility> effectAbilitiesByType = GetEffectAbilitiesByType(Ability.Types.Type.TELEPORT);
			foreach (BattleEffectAbility battleEffectAbility in effectAbilitiesByType)
			{
				battleEffectAbility.BattleAbility.Abort();
			}
			base.StopMovement();
		}

		public override bool ShouldInvalidateResurrector()
		{
			return _isDying || IsDead() || IsDisabled() || IsTeleport();
		}

		public void CheckActivateAbilities(ActivateType activateType, BattleAbilityData dependedAbilityData, BattleObject source, BattleObject target, int dependedValue, List<int> dependedAbilityTargets, AbilityCastContext context)
		{
			if (!IsAlive())
			{
				return;
			}
			// FIGHT_BEGIN uses a fixed trigger with isSelf and noSource both false and the team
			// set to NO_TEAM.
			if (activateType == ActivateType.FIGHT_BEGIN)
			{
				ActivateTriggerAbilities(new ActivateAbilityTrigger(activateType, null, null, new bool?(false), new TargetTypeTeam?(TargetTypeTeam.NO_TEAM), null, new bool?(false), null, null, null), target, source, dependedAbilityData, dependedValue, dependedAbilityTargets, context);
				return;
			}
			// By default isSelf and the team are judged against the source. A source whose Id is 0
			// counts as no source.
			bool isSelf = source.Id == Id;
			bool noSource = source.Id == 0;
			TargetTypeTeam value = (source.Side == Side) ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY;
			BattleObject battleObject = null;
			Ability.Types.Type? dependedAbilityType = null;
			IList<Ability.Types.Tag> dependedAbilityTagsList = null;
			// The source is passed on as the caster only when there is a depended ability.
			// Otherwise null is passed.
			if (dependedAbilityData != null)
			{
				battleObject = source;
				dependedAbilityType = new Ability.Types.Type?(dependedAbilityData.Ability.Type);
				dependedAbilityTagsList = dependedAbilityData.Ability.TagsList;
			}
			if (activateType == ActivateType.ON_DEATH)
			{
				// If the dying unit is this unit's attack target, ON_TARGET_DEATH fires first,
				// judged against the killer. The ON_DEATH trigger below is then judged against the
				// dying unit.
				if (this.AttackTarget != null && this.AttackTarget.TargetObject == target)
				{
					isSelf = (source.Id == Id);
					value = ((source.Side == Side) ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY);
					ActivateTriggerAbilities(new ActivateAbilityTrigger(ActivateType.ON_TARGET_DEATH, null, dependedAbilityType, new bool?(isSelf), new TargetTypeTeam?(value), null, new bool?(noSource), null, null, dependedAbilityTagsList), target, battleObject, dependedAbilityData, dependedValue, dependedAbilityTargets, context);
				}
				isSelf = (target.Id == Id);
				value = ((target.Side == Side) ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY);
			}
			else if (activateType == ActivateType.RECEIVE_DAMAGE || activateType == ActivateType.RECEIVE_HEAL || activateType == ActivateType.RECEIVE_PHYSICAL_DAMAGE || activateType == ActivateType.RECEIVE_MAGICAL_DAMAGE)
			{
				isSelf = (target.Id == Id);
				value = ((target.Side == Side) ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY);
			}
			else if (activateType == ActivateType.CAUSE_DEFAULT_ATTACK_DAMAGE || activateType == ActivateType.CAUSE_DAMAGE || activateType == ActivateType.CAUSE_HEAL)
			{
				isSelf = (source.Id == Id);
				value = ((source.Side == Side) ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY);
			}
			else if (activateType == ActivateType.ON_ABILITY_USE)
			{
				// Revive and disable are judged against the unit they hit, summon against its
				// caster. Other ability types keep the source-based default.
				if ((dependedAbilityType != null && dependedAbilityType == Ability.Types.Type.REVIVE) || (dependedAbilityType != null && dependedAbilityType == Ability.Types.Type.DISABLE))
				{
					isSelf = (target.Id == Id);
					value = ((target.Side == Side) ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY);
				}
				else if (dependedAbilityType != null && dependedAbilityType == Ability.Types.Type.SUMMON)
				{
					isSelf = (source.Id == Id);
					value = ((source.Side == Side) ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY);
				}
			}
			ActivateTriggerAbilities(new ActivateAbilityTrigger(activateType, null, dependedAbilityType, new bool?(isSelf), new TargetTypeTeam?(value), null, new bool?(noSource), null, null, dependedAbilityTagsList), target, battleObject, dependedAbilityData, dependedValue, dependedAbilityTargets, context);
		}
	}
}
