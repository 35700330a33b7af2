/*
 * Gives a reward's rarity and type. Type here is Reward.Types.Type, brought in by the using static
 * line.
 */
using JetBrains.Annotations;
using Sh.Settings;
using static Sh.Settings.Reward.Types;

namespace Sh.UnityUI
{
	public interface IRewardShortDescription
	{
		Rarity GetRarity();

		Type GetRewardType();
	}
}
