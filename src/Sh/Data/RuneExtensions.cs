/*
 * Looks up a rune's transformation group by its group id through DataHelper.Runes.
 */
using Sh.Settings;

namespace Sh.Data
{
	public static class RuneExtensions
	{
		public static RuneTransformationGroup GetGroup(this Rune rune)
		{
			return DataHelper.Runes.GetGroup(rune.GroupId);
		}
	}
}
