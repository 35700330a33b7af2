/*
 * Adds nothing to UnitIdlerAi, so it behaves exactly as its base.
 */
namespace Sh.Units
{
	internal class UnitConstructAi : UnitIdlerAi
	{
	}
}
