/*
 * Lottery prize contract: an id, sort index and name, holding either a reward or an equipment
 * template according to PrizeType, with a cap on how many can be received, the count given so far,
 * a reward-given event and unique view data.
 */
using System;
using Sh.Settings;

namespace Sh.Lottery
{
    public enum LotteryPrizeType
    {
        Reward,
        Template
    }

    public interface ILotteryPrize
    {
        int Id { get; }

        int SortIndex { get; }

        LotteryPrizeType PrizeType { get;  }

        Reward GetReward();

        EquipmentTemplate GetTemplate();

        string GetName();

        int MaxRecievedCount { get; }
        int GivenCount { get; }
        event Action<Reward> OnRewardGiven;

        /// <summary> Увеличивает полученное кол-во дропнутых вещей </summary>
        void GiveOutReward(Reward reward);

        //Был ли получен приз, выбранный последним
        bool IsLastReceived { get; set; }

        UniqueCustomizeView GetUniqueCustomizeView();

        UniqueItemView GetUniqueItemView();

        bool IsPrizeFullyGiven();
    }
}
