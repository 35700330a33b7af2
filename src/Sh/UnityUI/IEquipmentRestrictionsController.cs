/*
 * Declares equipment restrictions: a rebuild, visibility, the required stat and its formatted
 * value, need and pass checks, the unit, and a uselessness check with its text.
 */
using Sh.Settings;
using Sh.Units;

namespace Sh.UnityUI
{
	public interface IEquipmentRestrictionsController
	{
		void Rebuild();

		bool IsRootVisible();

		UnitStat GetStat();

		string GetFormattedStatValue();

		bool CheckRestrictionsNeeded();

		bool IsPassed();

		Unit GetUnit();

		bool CheckItemUseless();

		string GetUselessDescription();
	}
}
