/*
 * Describes an ability target, either a position or a battle object, together with its target
 * settings; each constructor sets only one of the two.
 */
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleTarget
	{
		public BattleTarget(TargetSettings targetSettings, Vector2d pos)
		{
			TargetPos = pos;
			TargetSettings = targetSettings;
		}

		public BattleTarget(TargetSettings targetSettings, BattleObject targetObject)
		{
			TargetObject = targetObject;
			TargetSettings = targetSettings;
		}

		public BattleObject TargetObject { get; private set; }

		public Vector2d TargetPos { get; private set; }

		public TargetSettings TargetSettings { get; private set; }
	}
}
