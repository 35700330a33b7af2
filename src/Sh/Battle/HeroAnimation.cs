using System.Collections.Generic;
using Sh.Animations;
using Sh.Settings;

namespace Sh.Battle
{
	/// <summary>
	/// The hero's figure in battle: the hero skeleton, as the hero on the location has it, with
	/// no equipment shown.
	/// </summary>
	public class HeroAnimation : SkeletonAnimationComponent
	{
		private const string HeroSkeletonName = "hero";

		public bool Mounted { get; private set; }

		public void Init()
		{
			SetVisualState(SkeletonVisualState.CreateFromSkeletonAndEquipments(
				AnimationUtils.GetBattleCreatureSkeletonName(HeroSkeletonName, Sex.MALE), new List<EquipmentViewData>(), true));
		}

		/// <summary>
		/// In battle the hero rides. The tree holds no separate mount graphics, so this only marks
		/// the hero as mounted.
		/// </summary>
		public void EnableMount()
		{
			Mounted = true;
		}
	}
}
