/*
 * Read side of a lottery: prize and top-prize lists, event resource type, spin prices in resources
 * or diamonds, end time, and finished and initialized flags.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.Lottery
{
    public interface ILotteryModel
    {
        IList<ILotteryPrize> GetPrizes();
        IList<ILotteryPrize> GetTopPrizes();
        ResourceType GetEventResourceType();
        int GetResourcesSpinPrice();
        int GetDiamondsSpinPrice();
        int EndTime { get; }
        bool IsFinished();
        bool IsInitialized();
    }
}
