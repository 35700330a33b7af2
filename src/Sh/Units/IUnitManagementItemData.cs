/*
 * Declares unit management item data that exposes a Unit and a Power value as read-only
 * properties.
 */
namespace Sh.Units
{
	public interface IUnitManagementItemData
	{
		Unit Unit { get; }
		int Power { get; }
	}
}
