/*
 * Names three reward description styles numbered 1 to 3. The default value, 0, names none of them.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum RewardDescriptionType
	{
		SIMPLE_REWARD = 1,
		REWARD_WITH_PREVIEW = 2,
		RANDOM_WITH_VISUALIZER = 3
	}
}
