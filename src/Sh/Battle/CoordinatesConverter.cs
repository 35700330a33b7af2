using UnityEngine;

namespace Sh.Battle
{
	/// <summary>
	/// Turns battle emulation coordinates into scene positions: the battle is laid out on the
	/// ground plane, so logic x stays x and logic y becomes world z, as the move directions are.
	/// </summary>
	public static class CoordinatesConverter
	{
		public static Vector3 LogicToPhysical(double x, double y)
		{
			return new Vector3((float)x, 0f, (float)y);
		}
	}
}
