/*
 * Lets a checker pass without running its own test again once the owner has recorded it as
 * checked.
 */
namespace Sh.Checkers
{
	public abstract class CachedSingleChecker : BaseSingleChecker
	{
		public override bool Check()
		{
			return Owner.IsChecked(this) || InternalCheck();
		}

		public void AddThisToCache()
		{
			Owner.SetChecked(this);
		}
	}
}
