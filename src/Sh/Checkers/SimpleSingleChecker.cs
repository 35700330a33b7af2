/*
 * Base for checkers whose Check simply returns the result of InternalCheck.
 */
namespace Sh.Checkers
{
	public abstract class SimpleSingleChecker : BaseSingleChecker
	{
		protected SimpleSingleChecker()
		{
		}

		public override bool Check()
		{
			return this.InternalCheck();
		}
	}
}
