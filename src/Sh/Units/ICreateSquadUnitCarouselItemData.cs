/*
 * Declares carousel item data that holds a Unit through a getter and a setter.
 */
namespace Sh.Units
{
	public interface ICreateSquadUnitCarouselItemData
	{
		Unit GetUnit();
		void SetUnit(Unit unit);
	}
}
