/*
 * A battle modifier with an id and a description, with an optional color for its values.
 */
using UnityEngine;

namespace Sh.Modifiers
{
	public interface IBattleModifier
	{
		int GetId();

		string GetDescription(Color? valueColor = null);
	}
}
