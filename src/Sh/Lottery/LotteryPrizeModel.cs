/*
 * Wraps one prize entry from a server lottery state and pairs it with its configured prize for the
 * owner's current throne grade. The configured prize supplies the sort order, the receive limit
 * and the view data. The entry supplies either a generated reward or an equipment template.
 * GiveOutReward counts each prize given in this session on top of the server's count.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using System;
using System.Linq;

namespace Sh.Lottery
{
#pragma warning disable 0067

    public class LotteryPrizeModel: ILotteryPrize
    {
        private readonly LotteryStateResponse.Types.LotteryPrizeEntry _prizeEntry;
        private readonly Settings.Lottery.Types.LotteryPrize _prize;
        private int _givenCount;

        public event Action<Settings.Reward> OnRewardGiven;

        public LotteryPrizeModel(LotteryStateResponse.Types.LotteryPrizeEntry prizeEntry, int lotteryId)
        {
            _prizeEntry = prizeEntry;
            int throneGrade = Main.Instance.Session.Owner.ThroneRoomGrade;
            var settings = DataHelper.GetLottery(lotteryId);
            // The prize table is chosen by the owner's throne grade at construction time, not by
            // the grade in the state response.
            var gradePrizes = settings.ThroneGradePrizesList.FirstOrDefault(item => item.ThroneGrade == throneGrade);
            if (gradePrizes == null)
            {
                Logger.Error("Can't find prize settings for throne grade " + throneGrade);
                // Returning here leaves _prize and _givenCount unset.
                return;
            }
            _givenCount = prizeEntry.GivenCount;
            _prize = gradePrizes.PrizesList.FirstOrDefault(item => item.Id == prizeEntry.PrizeId);
            if (_prize == null)
            {
                Logger.WarningFormat("LotteryPrizeModel PrizeId:{0}, lotteryId:{1}, current throneRoomGrade:{2}", prizeEntry.PrizeId, lotteryId, throneGrade);
                Logger.Error ("LotteryPrizeModel.ctor prize is null");
            }
        }

        public int Id { get { return _prizeEntry.PrizeId; }}

        /// <summary>
        /// A prize without a sort index gets a random value from 1000000 to 1999999, and a new
        /// value is drawn on every read.
        /// </summary>
        public int SortIndex { get { return _prize.HasSortIndex ? _prize.SortIndex : 1000000 + UnityEngine.Random.Range(0, 1000000); } }

        public LotteryPrizeType PrizeType
        {
            // A generated reward takes priority. Any entry without one is treated as a template.
            get { return _prizeEntry.HasGeneratedReward ? LotteryPrizeType.Reward : LotteryPrizeType.Template; }
        }

        public Settings.Reward GetReward()
        {
            // The mismatch is only logged, and the entry's reward field is still returned.
            if(this.PrizeType != LotteryPrizeType.Reward)
            {
                Logger.Error("prize hasn't generated reward!");
            }
            return _prizeEntry.GeneratedReward;
        }

        public Sh.Settings.EquipmentTemplate GetTemplate()
        {
            if (this.PrizeType != LotteryPrizeType.Template)
            {
                Logger.Error("prize hasn't equipment template");
            }
            return _prizeEntry.EquipmentTemplate;
        }

        public string GetName()
        {
            switch (PrizeType)
            {
                case LotteryPrizeType.Reward:
                    return Rewards.RewardsHelper.GetLocalizedName(this.GetReward());
                case LotteryPrizeType.Template:
                    // The display name of a template prize comes from its equipment tier, looked
                    // up by TierId.
                    return Localization.Get(DataHelper.EquipmentData.GetEquipmentTier(this.GetTemplate().TierId).Name);
                default:
                    Logger.Error("LotteryPrize.GetName wrong type: " + this.PrizeType);
                    return string.Empty;
            }
        }

        public int MaxRecievedCount {get { return _prize.MaxReceiveCount; } }

        public int GivenCount { get { return _givenCount; } }

        /// <summary>
        /// Called by ApplyPrize after the reward has already been granted, so subscribers see the
        /// reward that was given.
        /// </summary>
        public void GiveOutReward(Settings.Reward reward) 
        {
            _givenCount++;
            if (OnRewardGiven != null)
            {
                OnRewardGiven(reward);
            }
        }

        public bool IsLastReceived { get; set; }

        public Settings.UniqueCustomizeView GetUniqueCustomizeView() { return _prize.UniqueCustomizeView; }

        public Settings.UniqueItemView GetUniqueItemView()           { return _prize.UniqueItemView; }

        /// <summary>
        /// A limit of zero or less means unlimited, so the result is false. With a limit of 3 and a
        /// given count of 3, the result is true.
        /// </summary>
        public bool IsPrizeFullyGiven() { return MaxRecievedCount > 0 ? GivenCount >= MaxRecievedCount : false; }
    }
}
