/*
 * Serves cooperative-mode settings: one message of general coop data, plus keyed readers for
 * travel zones, point contents and reward infos. Most per-grade answers go through GetSettings,
 * which finds the entry for a throne room grade. For an unknown grade it falls back to a default
 * instance, so callers get default values instead of a failure. Participation price methods map a
 * participation type to a resource and its per-grade price, treating unknown types as food.
 * GetGuaranteedRewardsFromPoint builds the list of rewards a battle point is certain to give for a
 * grade and participation type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using JetBrains.Annotations;
using Sh.Data;
using Sh.Settings;
using Sh.ServerInteraction;
using Sh.Utils.Log;
using Log = Sh.Utils.Log;

namespace Sh
{
    public class DataHelperCoop : IDataHelperElement
    {
        private readonly IMessageWrapper<Settings.Coop> _coopData;
        private readonly IMessagesDictionary<TravelZone> _travelZonesData;
        private readonly IMessagesDictionary<CoopPointContent> _pointsContentData;
        private readonly IMessagesDictionary<CoopRewardInfo> _rewardInfo;

        public DataHelperCoop()
        {
            _coopData = MessagesReaderFactory.CreateForMessage(Settings.Coop.DefaultInstance, 1018u);
            _travelZonesData = MessagesReaderFactory.CreateForRepeatedWithId(TravelZone.DefaultInstance, 1026u);
            _pointsContentData = MessagesReaderFactory.CreateForRepeatedWithId(CoopPointContent.DefaultInstance, 1042u);

            _rewardInfo = MessagesReaderFactory.CreateForRepeatedWithId(CoopRewardInfo.DefaultInstance,
                1074u);
        }

        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _coopData.SetDataReader(reader);
            _travelZonesData.SetDataReader(reader);
            _pointsContentData.SetDataReader(reader);
            _rewardInfo.SetDataReader(reader);
        }

        public void Clear()
        {
            _coopData.Clear();
            _travelZonesData.Clear();
            _pointsContentData.Clear();
            _rewardInfo.Clear();
        }

        /// <summary>
        /// True only when a per-grade settings entry exists for exactly this grade; no range
        /// comparison is made.
        /// </summary>
        public bool IsAvailableForThroneRoomGrade(int throneRoomGrade)
        {
            var settingsPerThroneRoomGrades = _coopData.GetMessage().SettingsPerThroneRoomGradeList;
            for (var i = 0; i < settingsPerThroneRoomGrades.Count; ++i)
            {
                var settingsPerThroneRoomGrade = settingsPerThroneRoomGrades[i];
                if (settingsPerThroneRoomGrade.ThroneRoomGrade == throneRoomGrade)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Lowest grade among the per-grade entries. With no entries the result stays int.MaxValue.
        /// </summary>
        public int MinThroneGrade
        {
            get
            {
                var minThroneGrade = int.MaxValue;
                IReadOnlyList<CoopSettingsPerThroneRoomGrade> settingsPerThroneRoomGrades = _coopData.GetMessage().SettingsPerThroneRoomGradeList;
                foreach (var setting in settingsPerThroneRoomGrades)
                {
                    if (setting.ThroneRoomGrade < minThroneGrade)
                    {
                        minThroneGrade = setting.ThroneRoomGrade;
                    }
                }
                return minThroneGrade;
            }
        }
        
        public IList<CoopRewardInfo> GetAllRewardInfos()
        {
            return _rewardInfo.GetValues();
        }

        /// <summary>
        /// An unknown grade is logged and answered with the default instance, so callers read that
        /// instance's field values.
        /// </summary>
        private CoopSettingsPerThroneRoomGrade GetSettings(int throneRoomGrade)
        {
            var settingsPerThroneRoomGrades = _coopData.GetMessage().SettingsPerThroneRoomGradeList;
            for (var i = 0; i < settingsPerThroneRoomGrades.Count; ++i)
            {
                var settingsPerThroneRoomGrade = settingsPerThroneRoomGrades[i];
                if (settingsPerThroneRoomGrade.ThroneRoomGrade == throneRoomGrade)
                    return settingsPerThroneRoomGrade;
            }

            Log.Logger.ErrorFormat("DataHelperCoop: no SettingsPerThroneRoomGrade (grade {0})", throneRoomGrade);
            return CoopSettingsPerThroneRoomGrade.DefaultInstance;
        }

        /// <summary>
        /// Builds a collection holding one resource. For example, FOOD participation at grade 3
        /// gives FOOD set to that grade's ParticipatePriceFood.
        /// </summary>
        public ResourcesCollection GetParticipationPrice(CoopParticipationType participateType,
            int throneRoomGrade)
        {
            var priceCollection = ResourcesCollection.CreateEmpty();
            priceCollection[GetParticipateResourceType(participateType)] =
                GetParticipateResourceValue(participateType, throneRoomGrade);

            return priceCollection;
        }

        /// <summary>
        /// Any type other than food or torch is logged and treated as food.
        /// </summary>
        public ResourceType GetParticipateResourceType(CoopParticipationType participateType)
        {
            switch (participateType)
            {
                case CoopParticipationType.PARTICIPATION_TYPE_FOOD:
                    return ResourceType.FOOD;
                case CoopParticipationType.PARTICIPATION_TYPE_TORCH:
                    return ResourceType.TORCH;
                default:
                    Log.Logger.ErrorFormat("Unknown CoopParticipationType: {0}", participateType);
                    return ResourceType.FOOD;
            }
        }
        
        /// <summary>
        /// Uses the same food fallback as GetParticipateResourceType, so the price always matches
        /// the resource chosen there.
        /// </summary>
        public int GetParticipateResourceValue(CoopParticipationType participateType,
            int throneRoomGrade)
        {
            switch (participateType)
            {
                case CoopParticipationType.PARTICIPATION_TYPE_FOOD:
                    return GetParticipateFoodPrice(throneRoomGrade);
                case CoopParticipationType.PARTICIPATION_TYPE_TORCH:
                    return GetParticipateTorchPrice(throneRoomGrade);
                default:
                    Log.Logger.ErrorFormat("Unknown CoopParticipationType: {0}", participateType);
                    return GetParticipateFoodPrice(throneRoomGrade);
            }
        }

        public int GetParticipateFoodPrice(int throneRoomGrade)
        {
            return GetSettings(throneRoomGrade).ParticipatePriceFood;
        }

        public int GetParticipateTorchPrice(int throneRoomGrade)
        {
            return GetSettings(throneRoomGrade).ParticipatePriceTorch;
        }

        /// <summary>
        /// Logs a missing id and returns whatever TryGetValue left in the out value.
        /// </summary>
        public TravelZone GetTravelZone(int id)
        {
            TravelZone result;
            if (!_travelZonesData.TryGetValue(id, out result))
                Log.Logger.Error("DataHelperCoop.GetTravelZone: not found id " + id);
            return result;
        }

        /// Searches for the point across all zones.
        [CanBeNull]
        public TravelPoint GetTravelPoint(int id)
        {
            // Scans every point of every zone. The first point with the id is returned, and null
            // when none matches.
            var zones = _travelZonesData.GetValues();
            foreach (var zone in zones)
            {
                foreach (var point in zone.TravelPointsList)
                {
                    if (point.Id == id)
                        return point;
                }
            }

            return null;
        }

        public CoopPointContent GetTravelPointContent(int id)
        {
            CoopPointContent result;
            if (!_pointsContentData.TryGetValue(id, out result))
                Log.Logger.ErrorFormat("DataHelperCoop.GetTravelPointContent: {0} not found", id);
            return result;
        }

        /// <summary>
        /// Returns the rewards that are certain for a battle point: the guaranteed list from the
        /// first rewards entry for this throne grade, plus a chest only when its chance is at least
        /// 1. Unknown content, a non-battle point or no entry for the grade all give the shared
        /// empty list.
        /// </summary>
        public IList<Reward> GetGuaranteedRewardsFromPoint(
            int contentId,
            int throneRoomGrade,
            CoopParticipationType participationType)
        {
            CoopPointContent content;
            if (!_pointsContentData.TryGetValue(contentId, out content))
                return ReadOnlyCollectionsCache.Get<Reward>();

            if (content.Type == CoopPointType.COOP_BATTLE)
            {
                var battleContent = content.GetExtension(CoopBattlePointContent.Ext);
                foreach (var rewards in battleContent.RewardsList)
                {
                    if (rewards.Throne == throneRoomGrade)
                    {
                        var rewardsList = new List<Reward>();
                        rewardsList.AddRange(rewards.GuaranteedRewardsList);
                        // The extra chest is added only for food participation and only at a
                        // chance of 1 or more. For example, a chance of 0.5 adds nothing, since
                        // that chest is not certain.
                        if (rewards.HasAdditionalChest &&
                            participationType == CoopParticipationType.PARTICIPATION_TYPE_FOOD &&
                            rewards.AdditionalChest.Chance >= 1f)
                        {
                            var additionalChestReward = new Reward(Reward.Types.Type.CHEST_REWARD);
                            additionalChestReward.SetExtension(ChestReward.Ext,
                                new ChestReward(rewards.AdditionalChest.ChestId, 1));
                            rewardsList.Add(additionalChestReward);
                        }
                        
                        // The torch chest is added under the same certainty rule, but only for
                        // torch participation.
                        if (rewards.HasChestForTorch &&
                            participationType == CoopParticipationType.PARTICIPATION_TYPE_TORCH &&
                            rewards.ChestForTorch.Chance >= 1f)
                        {
                            var chestForTorchReward = new Reward(Reward.Types.Type.CHEST_REWARD);
                            chestForTorchReward.SetExtension(ChestReward.Ext,
                                new ChestReward(rewards.ChestForTorch.ChestId, 1));
                            rewardsList.Add(chestForTorchReward);
                        }
                        
                        return rewardsList.AsReadOnly();
                    }
                }
            }

            return ReadOnlyCollectionsCache.Get<Reward>();
        }

        public string GetCoopNotAvailableByThroneGradIconId()
        {
            return _coopData.GetMessage().CoopNotAvailableByThroneGradIconId;
        }

        public int GetMaxUnitsInSquad(int throneGrade)
        {
            return GetSettings(throneGrade).MaxUnitsInSquad;
        }

        public int GetMinUnitsInSquad(int throneGrade)
        {
            return GetSettings(throneGrade).MinUnitsInSquad;
        }

        public int GetReInviteTime()
        {
            return _coopData.GetMessage().ReInviteTime;
        }

        public EtherModifier GetEtherModifier(int id)
        {
            // LINQ First throws InvalidOperationException when no modifier has the id.
            return _coopData.GetMessage().EtherModifiersList.First(z => z.Id == id);
        }

        public int GetEtherMaxModifierPercent()
        {
            // LINQ Max throws InvalidOperationException when the modifier list is empty.
            return _coopData.GetMessage().EtherModifiersList.Max(z => z.MultiplierPercent);
        }

        public IList<ResurrectPrice> GetResurrectPrices(int throneRoomGrade)
        {
            // Returns the per-grade list itself. An unknown grade yields the default instance's
            // list.
            return GetSettings(throneRoomGrade).ResurrectPricesList;
        }

        public int GetTorchesCountThreshold()
        {
            return 2;
        }

        public int GetTorchChestId(int throneGrade)
        {
            return GetSettings(throneGrade).ChestIdForTorches;
        }

        public IntRange GetPossibleEther(int throneGrade)
        {
            return GetSettings(throneGrade).PossibleEther;
        }
    }
}
