/*
 * Names target kinds numbered by position, from NO_TARGET at 0 to TRIGGER_ABILITY_CASTER_UNIT at
 * 18, so inserting a member shifts every number after it.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum TargetType
	{
		NO_TARGET,
		DISTANCE,
		DAMAGE_PHYSICAL,
		DAMAGE_MAGICAL,
		HEALTHY,
		ARMOR_PHYSICAL,
		ARMOR_MAGICAL,
		HEAL_ABILITY,
		DEAD,
		CURRENT_TARGET,
		ATTACKER,
		AOE_ZONE,
		RECT_ZONE,
		HEALTHY_RELATIVE,
		RANDOM,
		PLAYER_OBJECT,
		PARENT_ABILITY_SUBJECTS,
		AOE_CASTER,
		TRIGGER_ABILITY_CASTER_UNIT
	}
}
