/*
 * Names attack log pages: Attack is 0 and the default value, and Defense is 1.
 */
namespace Sh.UnityUI
{
	public enum AttackLogPageType
	{
		Attack,
		Defense
	}
}
