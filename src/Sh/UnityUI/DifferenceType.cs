/*
 * Names three difference directions, with None at 0 as the default value.
 */
using JetBrains.Annotations;

namespace Sh.UnityUI
{
	public enum DifferenceType
	{
		None,
		Up,
		Down
	}
}
