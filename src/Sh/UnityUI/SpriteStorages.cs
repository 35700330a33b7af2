/*
 * Gathers the GUI's sprite storages, icon sets, view factories, collections and single sprites as
 * inspector-assigned references. Each one is exposed through a read-only property of the same
 * name. There is no logic, and a reference left unassigned in the inspector reads as null.
 */
using Sh.Rewards.AdditionalViews;
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// The icon, sprite and prefab collections of the GUI, set in the inspector on Main's object;
	/// Main finds it among its children.
	/// </summary>
	public class SpriteStorages : MonoBehaviour
	{
		/// <summary>
		/// The storage fields below share one type and differ only in what the inspector assigns to
		/// them.
		/// </summary>
		[SerializeField] private ResourceIcons _resourceIcons;
		[SerializeField] private UnitStatIcon _unitStatIcons;
		[SerializeField] private SpriteStorage _battleClasses;
		[SerializeField] private SpriteStorage _statIcons;
		[SerializeField] private SpriteStorage _collectionHowToGetIcons;
		[SerializeField] private SpriteStorage _smallRewardIcons;
		[SerializeField] private SpriteStorage _wishIcons;
		[SerializeField] private SpriteStorage _slotStickerSprites;
		[SerializeField] private SpriteStorage _roomProgressIcons;
		[SerializeField] private SpriteStorage _invasions;
		[SerializeField] private SpriteStorage _flags;
		[SerializeField] private SpriteStorage _animalIcons;
		[SerializeField] private InventoryItemContentFactory _inventoryItemContents;
		[SerializeField] private RewardSlotCollection _rewardSlotCollection;
		[SerializeField] private ChestRewardsCollection _chestRewards;
		[SerializeField] private BackgroundSlotGenerator _backgroundSlots;
		[SerializeField] private UnitActionIcons _unitActionIcons;
		[SerializeField] private ContextButtonsCollection _contextButtonsCollection;
		[SerializeField] private AdditionalRewardViewFactory _additionalRewardViews;
		/// <summary>
		/// These three are single sprites with no storage lookup behind them.
		/// </summary>
		[SerializeField] private Sprite _votingIconSprite;
		[SerializeField] private Sprite _cardsPackSprite;
		[SerializeField] private Sprite _genericGemstoneSprite;

		/// <summary>
		/// The properties only return the fields. Nothing here loads, creates or caches assets, so
		/// the values change only through serialization.
		/// </summary>
		public ResourceIcons ResourceIcons { get { return _resourceIcons; } }
		public UnitStatIcon UnitStatIcons { get { return _unitStatIcons; } }
		public SpriteStorage BattleClasses { get { return _battleClasses; } }
		public SpriteStorage StatIcons { get { return _statIcons; } }
		public SpriteStorage CollectionHowToGetIcons { get { return _collectionHowToGetIcons; } }
		public SpriteStorage SmallRewardIcons { get { return _smallRewardIcons; } }
		public SpriteStorage WishIcons { get { return _wishIcons; } }
		public SpriteStorage SlotStickerSprites { get { return _slotStickerSprites; } }
		public SpriteStorage RoomProgressIcons { get { return _roomProgressIcons; } }
		public SpriteStorage Invasions { get { return _invasions; } }
		public SpriteStorage Flags { get { return _flags; } }
		public SpriteStorage AnimalIcons { get { return _animalIcons; } }
		public InventoryItemContentFactory InventoryItemContents { get { return _inventoryItemContents; } }
		public RewardSlotCollection RewardSlotCollection { get { return _rewardSlotCollection; } }
		public ChestRewardsCollection ChestRewards { get { return _chestRewards; } }
		public BackgroundSlotGenerator BackgroundSlots { get { return _backgroundSlots; } }
		public UnitActionIcons UnitActionIcons { get { return _unitActionIcons; } }
		public ContextButtonsCollection ContextButtonsCollection { get { return _contextButtonsCollection; } }
		public AdditionalRewardViewFactory AdditionalRewardViews { get { return _additionalRewardViews; } }
		public Sprite VotingIconSprite { get { return _votingIconSprite; } }
		public Sprite CardsPackSprite { get { return _cardsPackSprite; } }
		public Sprite GenericGemstoneSprite { get { return _genericGemstoneSprite; } }
	}
}
