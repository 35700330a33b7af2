/*
 * Adds no members, so it behaves exactly as BaseTooltip does.
 */
namespace Sh.UnityUI
{
	public class WorkerRewardSlotTooltip : BaseTooltip
	{
	    
	}
}
