/*
 * Applies a given reward that comes from a lottery prize.
 */
using Sh.Settings;

namespace Sh.Lottery
{
    public interface ILotteryPrizeApplier
    {
        void ApplyPrize(ILotteryPrize prize, Reward reward);
    }
}
