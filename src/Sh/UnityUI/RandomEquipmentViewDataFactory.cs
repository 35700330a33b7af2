/*
 * Builds IRandomEquipmentViewData adapters so one equipment view can show either a shop good or a
 * commander path reward. The shop adapter forwards each call to the shop entity or its
 * RandomEquipmentGood form. The commander path adapter resolves every reward's equipment once in
 * its constructor and takes the rarity from the first reward. It derives the stat ranges and
 * gemstone slots from the whole list, and it always reports itself as locked for sale.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.ServerInteraction;

namespace Sh.UnityUI
{
public static class RandomEquipmentViewDataFactory
{
	private class RandomEquipmentShopGood : IRandomEquipmentViewData
	{
		private readonly RandomRewardGoodEntity _shopGoodEntity;

		private readonly RandomEquipmentGood _randomEquipmentGood;

		internal RandomEquipmentShopGood(RandomRewardGoodEntity shopGoodEntity)
		{
			_shopGoodEntity = shopGoodEntity;
			// The converted good is cached once, and the rarity, stat range and gemstone calls all
			// read from it.
			_randomEquipmentGood = shopGoodEntity.As<RandomEquipmentGood>();
		}

		public string GetIcon()
		{
			return _shopGoodEntity.GetIcon();
		}

		public string GetName()
		{
			return _shopGoodEntity.GetName();
		}

		public string GetDescription()
		{
			return _shopGoodEntity.GetDescription();
		}

		public bool LockedForSale()
		{
			return _shopGoodEntity.LockedForSale();
		}

		public Rarity GetRarity()
		{
			return _randomEquipmentGood.GetRarity();
		}

		public string GetRarityDescription()
		{
			return _randomEquipmentGood.GetRarityDescription();
		}

		public Dictionary<UnitStat, IntRange> GetRequiredStatRanges()
		{
			return _randomEquipmentGood.GetRequiredStatRanges();
		}

		public IntRange GetGemstoneSlots()
		{
			return _randomEquipmentGood.GetGemstoneSlots();
		}
	}

	private class RandomEquipmentCommanderPath : IRandomEquipmentViewData
	{
		private readonly RandomRewardsInfo _randomRewards;

		private readonly Rarity _rarity;

		private readonly List<Equipment> _equipments;

		internal RandomEquipmentCommanderPath(RandomRewardsInfo randomRewards)
		{
			_randomRewards = randomRewards;
			_equipments = new List<Equipment>();
			for (int i = 0; i < _randomRewards.RewardsList.Count; i++)
			{
				Reward reward = _randomRewards.RewardsList[i].Reward;
				// Any reward that is not an equipment reward throws in the constructor, so
				// CreateForCommanderPath fails for a mixed list.
				if (reward.Type != Reward.Types.Type.EQUIPMENT_REWARD)
				{
					throw new System.NotImplementedException("Not yet implemented for non equipment reward!");
				}
				EquipmentReward extension = reward.GetExtension(EquipmentReward.Ext);
				// A random equipment id is used only when present and positive; otherwise the
				// fixed id is used, so HasEquipmentRandom with id 0 falls back to
				// Equipment.EquipmentId.
				int equipmentId = ((!extension.HasEquipmentRandom || extension.EquipmentRandom.EquipmentId <= 0) ? extension.Equipment.EquipmentId : extension.EquipmentRandom.EquipmentId);
				Equipment equipment = DataHelper.EquipmentData.GetEquipment(equipmentId);
				_equipments.Add(equipment);
				// The rarity comes from the first reward alone; with an empty list it keeps the
				// default Rarity value.
				if (i == 0)
				{
					_rarity = equipment.Rarity;
				}
			}
		}

		public string GetIcon()
		{
			return _randomRewards.Icon;
		}

		public string GetName()
		{
			return Localization.Get(_randomRewards.Name);
		}

		public string GetDescription()
		{
			return Localization.Get(_randomRewards.Description);
		}

		public bool LockedForSale()
		{
			// Commander path rewards can never be bought, so the info dialog hides its buy button
			// for them.
			return true;
		}

		public Rarity GetRarity()
		{
			return _rarity;
		}

		public string GetRarityDescription()
		{
			return ChestRewardEquipment.GetLocalizedEquipmentDescription(GetRarity());
		}

		public Dictionary<UnitStat, IntRange> GetRequiredStatRanges()
		{
			// The ranges are recomputed from the resolved equipment list on each call rather than
			// cached.
			return RandomEquipmentGood.GetRequiredStatRangesFromEquipments(_equipments);
		}

		public IntRange GetGemstoneSlots()
		{
			return RandomEquipmentGood.GetGemstoneSlotsFromEquipments(_equipments);
		}
	}

	public static IRandomEquipmentViewData CreateForShopGood(RandomRewardGoodEntity shopGoodEntity)
	{
		return new RandomEquipmentShopGood(shopGoodEntity);
	}

	public static IRandomEquipmentViewData CreateForCommanderPath(RandomRewardsInfo randomRewards)
	{
		return new RandomEquipmentCommanderPath(randomRewards);
	}
}
}
