/*
 * Turns a raw AbilityDescriptionReplacementsInfo into a built one of the same type.
 */
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IAbilityDescriptionReplacementsBuilder
	{
		AbilityDescriptionReplacementsInfo Build(AbilityDescriptionReplacementsInfo raw);
	}
}
