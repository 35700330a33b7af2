/*
 * Defines per-ability helpers that turn an ability's settings into a duration and, for some kinds,
 * a check on whether a unit can process the ability. Most helpers read a typed extension from
 * either the AbilityEntry or the Ability in their constructor and keep it in a field. GetDuration
 * then returns one value from that extension. Helpers that do not override GetDuration or
 * CanProcessAbility fall back to BaseAbilityHelper, which also provides the _ability and
 * _abilityEntry fields some of them read. BattleAbilityData gets one of these helpers through
 * BattleAbilityHelperFactory when it is created.
 */
using System.Linq;
using Sh.Settings;

namespace BattleEmulation {
    /// <summary>
    /// Duration comes from the change-attack-damage extension on the entry, not on the ability.
    /// </summary>
    public class ChangeAttackDamageHelper : BaseAbilityHelper {
        private readonly ChangeAttackDamageAbilityEntry _changeAttackDamageEntry;

        public ChangeAttackDamageHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _changeAttackDamageEntry = entry.GetExtension<ChangeAttackDamageAbilityEntry>(ChangeAttackDamageAbilityEntry.Ext);
        }

        public override double GetDuration() {
            return _changeAttackDamageEntry.Duration;
        }
    }

    /// <summary>
    /// Unlike the entry-based helpers around it, this one reads its extension from the Ability, so
    /// its duration is the ability-level ChangeHealthDuration.
    /// </summary>
    public class ChangeHealthAbilityHelper : BaseAbilityHelper {
        private readonly ChangeHealthAbility _changeHealthAbility;

        public ChangeHealthAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _changeHealthAbility = ability.GetExtension<ChangeHealthAbility>(ChangeHealthAbility.Ext);
        }

        public override double GetDuration() {
            return _changeHealthAbility.ChangeHealthDuration;
        }
    }
    public class ChangeTargetAbilityHelper : BaseAbilityHelper {
        private readonly ChangeAttackTargetAbilityEntry _changeAttackTargetAbilityEntry;

        public ChangeTargetAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _changeAttackTargetAbilityEntry = entry.GetExtension<ChangeAttackTargetAbilityEntry>(ChangeAttackTargetAbilityEntry.Ext);
        }

        public override double GetDuration() {
            return _changeAttackTargetAbilityEntry.ChangeTargetDuration;
        }
    }
    /// <summary>
    /// The constructor is protected, so this type can only be created through a subclass, and it
    /// adds nothing to BaseAbilityHelper.
    /// </summary>
    public class DefaultAttackAbilityHelper : BaseAbilityHelper {
        protected DefaultAttackAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
        }
    }
    public class DisableAbilityHelper : BaseAbilityHelper {
        private readonly DisableAbilityEntry _disableAbilityEntry;

        public DisableAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            // Reads the extension through the inherited _abilityEntry field instead of the
            // constructor argument.
            _disableAbilityEntry = _abilityEntry.GetExtension<DisableAbilityEntry>(DisableAbilityEntry.Ext);
        }

        public override double GetDuration() {
            return _disableAbilityEntry.DisableDuration;
        }
    }
    /// <summary>
    /// Duration is the Duration field of the entry's disarm extension.
    /// </summary>
    public class DisarmAbilityHelper : BaseAbilityHelper {
        private readonly DisarmAbilityEntry _disarmAbilityEntry;

        public DisarmAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _disarmAbilityEntry = entry.GetExtension<DisarmAbilityEntry>(DisarmAbilityEntry.Ext);
        }

        public override double GetDuration() {
            return _disarmAbilityEntry.Duration;
        }
    }
    public class EmptyAbilityHelper : BaseAbilityHelper {
        /// <summary>
        /// Null when the ability has no EmptyAbility extension; CanProcessAbility checks for that.
        /// </summary>
        readonly EmptyAbility emptyAbility;

        public EmptyAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            emptyAbility = _ability.GetExtension<EmptyAbility>(EmptyAbility.Ext);
        }

        /// <summary>
        /// A living unit always passes. A dead unit passes only if the extension exists and has
        /// DeadAllowed set, so a missing extension blocks dead units.
        /// </summary>
        public override bool CanProcessAbility(BattleUnit unit) {
            return unit.IsAlive() || (emptyAbility != null && emptyAbility.DeadAllowed);
        }

        /// <summary>
        /// Duration is the plain Ability.Duration, not a field of an extension.
        /// </summary>
        public override double GetDuration() {
            return _ability.Duration;
        }
    }
    public class FatalBondsAbilityHelper : BaseAbilityHelper {
        private readonly FatalBondsAbilityEntry _fatalBondsAbilityEntry;

        public FatalBondsAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _fatalBondsAbilityEntry = entry.GetExtension<FatalBondsAbilityEntry>(FatalBondsAbilityEntry.Ext);
        }

        public override double GetDuration() {
            return _fatalBondsAbilityEntry.Duration;
        }
    }
    public class IgnoreTargetingAbilityHelper : BaseAbilityHelper {
        private readonly IgnoreTargetingAbilityEntry _ignoreTargetingEntry;

        public IgnoreTargetingAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _ignoreTargetingEntry = entry.GetExtension<IgnoreTargetingAbilityEntry>(IgnoreTargetingAbilityEntry.Ext);
        }

        public override double GetDuration() {
            return _ignoreTargetingEntry.Duration;
        }
    }
    public class InvertUnitSideAbilityHelper : BaseAbilityHelper {
        private readonly InvertUnitSideAbilityEntry _invertAbilityEntry;

        public InvertUnitSideAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _invertAbilityEntry = entry.GetExtension<InvertUnitSideAbilityEntry>(InvertUnitSideAbilityEntry.Ext);
        }

        /// <summary>
        /// Uses the extension's ControlDuration, not a field named Duration, as this helper's
        /// duration.
        /// </summary>
        public override double GetDuration() {
            return _invertAbilityEntry.ControlDuration;
        }
    }
    /// <summary>
    /// Has no extension and no overrides, so duration and the processing check come entirely from
    /// BaseAbilityHelper.
    /// </summary>
    public class RefundSpellAbilityHelper : BaseAbilityHelper {
        public RefundSpellAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {}
    }
    public class ReviveAbilityHelper : BaseAbilityHelper {
        private readonly ReviveAbility _reviveAbility;

        public ReviveAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _reviveAbility = _ability.GetExtension<ReviveAbility>(ReviveAbility.Ext);
        }

        public override double GetDuration() {
            return _reviveAbility.ReviveDuration;
        }
        /// <summary>
        /// Inverts the base check: processing is allowed only when the base CanProcessAbility
        /// returns false and the unit is not revive-banned. For example, a unit that the base check
        /// rejects still fails if IsReviveBanned is set.
        /// </summary>
        public override bool CanProcessAbility(BattleUnit unit) {
            return !base.CanProcessAbility(unit) && !unit.IsReviveBanned;
        }
    }
    public class ReviveBanAbilityHelper : BaseAbilityHelper {
        private readonly ReviveBanAbilityEntry _reviveBanAbilityEntry;

        public ReviveBanAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _reviveBanAbilityEntry = entry.GetExtension<ReviveBanAbilityEntry>(ReviveBanAbilityEntry.Ext);
        }

        public override double GetDuration() {
            return _reviveBanAbilityEntry.Duration;
        }
    }
    public class ShieldAbilityHelper : BaseAbilityHelper {
        private readonly ShieldAbility _shieldAbility;

        public ShieldAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _shieldAbility = ability.GetExtension<ShieldAbility>(ShieldAbility.Ext);
        }

        public override double GetDuration() {
            // Without a configured ShieldDuration the shield counts as unlimited. For example,
            // HasShieldDuration false gives double.MaxValue, while true with a ShieldDuration of 5
            // gives 5.
            return _shieldAbility.HasShieldDuration ? _shieldAbility.ShieldDuration : System.Double.MaxValue;
        }
    }
    public class SilenceAbilityHelper : BaseAbilityHelper {
        private readonly SilenceAbilityEntry _silenceAbilityEntry;

        public SilenceAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _silenceAbilityEntry = entry.GetExtension<SilenceAbilityEntry>(SilenceAbilityEntry.Ext);
        }

        public override double GetDuration() {
            return _silenceAbilityEntry.SilenceDuration;
        }
    }
    public class SubabilityCustomAbilityHelper : BaseAbilityHelper {
        private readonly SubabilityCustomApplyAbilityEntry _subabilityCustomEntry;

        public SubabilityCustomAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            // Duration comes from the custom-apply sub-ability extension on the entry.
            _subabilityCustomEntry = entry.GetExtension<SubabilityCustomApplyAbilityEntry>(SubabilityCustomApplyAbilityEntry.Ext);
        }

        public override double GetDuration() {
            return _subabilityCustomEntry.Duration;
        }
    }
    public class SubabilityWavesAbilityHelper : BaseAbilityHelper {
        readonly SubabilityWavesAbility _subabilityWavesAbility;

        public SubabilityWavesAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _subabilityWavesAbility = ability.GetExtension<SubabilityWavesAbility>(SubabilityWavesAbility.Ext);
        }

        public override double GetDuration() {
            // Duration is the largest wave delay: delays of 0.5, 2 and 1.2 give 2. An empty
            // WavesList makes Max throw InvalidOperationException.
            return _subabilityWavesAbility.WavesList.Select(w => w.Delay).Max();
        }
    }
    public class SummonAbilityHelper : BaseAbilityHelper {
        public SummonAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {}
        /// <summary>
        /// Only a living unit can process a summon; this replaces the base check entirely.
        /// </summary>
        public override bool CanProcessAbility(BattleUnit unit) {
            return unit.IsAlive();
        }
    }
    public class TeleportAbilityHelper : BaseAbilityHelper {
        private readonly TeleportAbility _teleportAbility;

        public TeleportAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry) {
            _teleportAbility = ability.GetExtension<TeleportAbility>(TeleportAbility.Ext);
        }
        public override double GetDuration() {
            // The teleport duration comes from the ability extension, not the entry.
            return _teleportAbility.TeleportDuration;
        }
    }
}
