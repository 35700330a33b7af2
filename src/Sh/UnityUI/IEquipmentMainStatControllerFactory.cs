/*
 * Creates main stat controllers for damage, health, production or time reduction, or an empty one.
 */
namespace Sh.UnityUI
{
	public interface IEquipmentMainStatControllerFactory
	{
		IEquipmentMainStatController CreateDamage();

		IEquipmentMainStatController CreateHealth();

		IEquipmentMainStatController CreateProduction();

		IEquipmentMainStatController CreateTimeReduction();

		IEquipmentMainStatController CreateEmpty();
	}
}
