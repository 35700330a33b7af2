/*
 * Reads the hero settings message from the reader passed to SetDataReader and answers lookups over
 * it. These cover slot counts per slot type, and constellations or their items found by item id or
 * by the ability an item grants. Each lookup scans the lists linearly on every call, with nothing
 * cached.
 */
using System.Linq;
using JetBrains.Annotations;
using Sh.Settings;

namespace Sh.Data
{
	/// <summary>
	/// Сервисный класс для получения доступа к данным героя.
	/// </summary>
	public class DataHelperHeroes : IDataHelperElement
	{
		private readonly IMessageWrapper<Hero> _data;

		public DataHelperHeroes()
		{
			_data = MessagesReaderFactory.CreateForMessage(Hero.DefaultInstance, 1010u);
		}

		public Hero.Types.InitialState GetInitialData()
		{
			return _data.GetMessage().InitialState;
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
		}

		public Hero GetHeroSettings()
		{
			return _data.GetMessage();
		}

		public int GetSlotsCount(Hero.Types.SlotType slotType)
		{
			var slotCount = GetHeroSettings().SlotsCountList
				.FirstOrDefault(count => count.SlotType == slotType);
			// A slot type that has no entry in the list counts as zero slots.
			return slotCount != null ? slotCount.Count : 0;
		}

		[CanBeNull]
		public Constellation GetConstellationById(int constellationId)
		{
			return GetHeroSettings().ConstellationsList
				.FirstOrDefault(constellation => constellation.Id == constellationId);
		}

		public bool HasItemById(int itemId)
		{
			return GetItemById(itemId) != null;
		}

		[CanBeNull]
		public ConstellationItem GetItemById(int itemId)
		{
			foreach (var constellation in GetHeroSettings().ConstellationsList)
			{
				var foundItem = constellation.ItemsList.FirstOrDefault(item => item.Id == itemId);
				if (foundItem != null)
				{
					return foundItem;
				}
			}
			return null;
		}
		
		[CanBeNull]
		public ConstellationItem GetConstellationItemByAbilityId(int abilityId)
		{
			foreach (var constellation in GetHeroSettings().ConstellationsList)
			{
				foreach (var item in constellation.ItemsList)
				{
					foreach (var level in item.LevelInfoList)
					{
						// The break leaves this item's level loop at the first level whose effect
						// is not an object ability. Later levels of that item are not checked, and
						// the scan moves to the next item.
						if (level.Effect.Type != ConstellationEffect.Types.Type.OBJECT_ABILITY)
						{
							break;
						}
						var effect = level.Effect.GetExtension(ObjectAbilityEffect.Ext);
						if (effect.AbilityRandom.Id == abilityId)
						{
							return item;
						}
					}
				}
			}
			return null;
		}

		[CanBeNull]
		public Constellation GetConstellationByItemId(int itemId)
		{
			// Returns the first constellation whose items include this id, or null when none does.
			return GetHeroSettings().ConstellationsList.FirstOrDefault(c => c.ItemsList.Any(i => i.Id == itemId));
		}
	}
}
