/*
 * Holds one ability instance attached to a battle object: its ids, owner, settings entry and
 * ability, source type, optional wave number and remaining use count. It also holds a helper
 * chosen from the ability and entry when the instance is constructed.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils;

namespace BattleEmulation {
    public class BattleAbilityData {
        /// <summary>
        /// useCount defaults to int.MaxValue, so callers that omit it get an effectively unlimited
        /// count.
        /// </summary>
        public BattleAbilityData(int id, int? parentId, int instanceId, BattleObject abilityOwner, AbilityEntry entry, Ability ability, Sh.ServerInteraction.BattleObject.Types.AbilitySourceType sourceType, int? waveNum, int useCount = int.MaxValue) {
            ObjectAbilityId = id;
            ParentAbilityId = parentId;
            AbilityInstanceId = instanceId;
            ObjectAbilityOwner = abilityOwner;
            AbilityEntry = entry;
            Ability = ability;
            SourceType = sourceType;
            UseCount = useCount;
            WaveNum = waveNum;

            // The helper is created only once, here, so assigning a new AbilityEntry later does
            // not rebuild it.
            Helper = BattleAbilityHelperFactory.CreateHelper(Ability, AbilityEntry);
        }

        /// <summary>
        /// Clone goes through the constructor, so the copy gets its own helper built from the same
        /// ability and entry, and it keeps the current UseCount.
        /// </summary>
        public BattleAbilityData Clone() {
            return new BattleAbilityData(ObjectAbilityId, ParentAbilityId, AbilityInstanceId, ObjectAbilityOwner, AbilityEntry, Ability, SourceType, WaveNum, UseCount);
        }

        public int ObjectAbilityId { get; private set; }
        public int AbilityInstanceId { get; private set; }
        public int? ParentAbilityId {get; private set; }

        public AbilityEntry AbilityEntry { get; set; }
        public Ability Ability { get; private set; }
        public int UseCount { get; set; }
        
        public int? WaveNum { get; private set; }
        public BattleObject ObjectAbilityOwner { get; private set; }
        public Sh.ServerInteraction.BattleObject.Types.AbilitySourceType SourceType { get; private set; }

        public IBattleAbilityHelper Helper { get; private set; }
    }
}
