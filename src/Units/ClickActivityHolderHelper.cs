using System.Linq;
using Sh.Units;

namespace Units
{
	/// <summary>
	/// A unit can carry several things to click (a finished training, a wish, a birth); only the
	/// one of highest priority (lowest value) that has an activity is shown and answers a click.
	/// </summary>
	public static class ClickActivityHolderHelper
	{
		public static IClickActivityHolder GetActiveActivityHolder(Unit unit)
		{
			if (unit == null)
			{
				return null;
			}

			return unit.GetComponents<IClickActivityHolder>()
				.Where(holder => holder.HasClickActivity())
				.OrderBy(holder => (int) holder.GetPriority())
				.FirstOrDefault();
		}

		public static void OnActivityHoldersChanged(Unit unit)
		{
			if (unit == null)
			{
				return;
			}

			var active = GetActiveActivityHolder(unit);
			foreach (var holder in unit.GetComponents<IClickActivityHolder>())
			{
				holder.SetVisible(holder == active);
			}
		}
	}
}
