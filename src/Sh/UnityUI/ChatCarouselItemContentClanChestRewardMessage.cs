/*
 * Shows a clan reward message: the receiving character's name and clan role, followed by a section
 * for the reward. RefreshContent hides all four reward sections and clears the click action. It
 * then picks a displayer from the reward type. The chosen displayer turns on one section, fills it
 * and may store a click action, which OnInfoClicked later runs. CanDisplay uses the same lookup,
 * so callers can check whether a reward type is supported before showing it here.
 */
namespace Sh.UnityUI
{
	using System;
	using System.Linq;

	using Clans.Events;
	using Dialogs.Gemstones;
	using Dialogs.Gemstones.ItemInfo;


	using ServerInteraction;

	using Settings;

	using Storage;

	using UnityEngine;
	using UnityEngine.UI;

	using Log = Utils.Log.Logger;

	public class ChatCarouselItemContentClanChestRewardMessage : ChatCarouselItemContent<ClanChatMessageGiveOutClanReward>
	{
		[Header("Character info")]
		[SerializeField]
		private Text _characterName;
		[SerializeField]
		private Text _characterRole;

		[Header("Equipment params")]
		[SerializeField]
		private GameObject _equipmentRoot;
		[SerializeField]
		private GameObject _equipmentClassRoot;
		[SerializeField]
		private Image _equipmentClassIcon;
		[SerializeField]
		private Text _equipmentName;
		[SerializeField]
		private Image _equipmentStatIcon;
		[SerializeField]
		private Text _equipmentStatValue;

		[Header("Reward params")]
		[SerializeField]
		private GameObject _rewardRoot;
		[SerializeField]
		private ChatCarouselResourcesView _resourcesView;

		[Header("Craft piece params")]
		[SerializeField]
		private GameObject _craftPieceRoot;
		[SerializeField]
		private Image _craftPieceIcon;
		[SerializeField]
		private Text _craftPieceCount;

		[Header("Gemstone params")]
		[SerializeField]
		private GameObject _gemstoneRoot;
		[SerializeField]
		private Image _gemstoneImage;
		[SerializeField]
		private Text _gemstoneNameLabel;

		/// <summary>
		/// Set only by the equipment and gemstone displayers. It is cleared on each refresh, so an
		/// action from a previous message cannot fire on the current one.
		/// </summary>
		private Action _clickAction;

		private ResourceGenericView _genericResourceView;

		protected override void RefreshContent()
		{
			Character character = ChatMessage.Event.GetTarget();
			_characterName.text = character.Name;
			// The role text stays empty when the character has no clan member record.
			_characterRole.text = character.ClanMember == null
				                      ? string.Empty
				                      : Clan.GetRole(character.ClanMember.ClanMemberRole).LocalizedName;

			// The same view instance is reused for later messages, so every section is hidden
			// first and only the one for the current reward is shown again.
			_rewardRoot.SetActive(false);
			_equipmentRoot.SetActive(false);
			_craftPieceRoot.SetActive(false);
			_gemstoneRoot.SetActive(false);
			_clickAction = null;

			Reward reward = ChatMessage.Event.GetReward();
			IDisplayer displayer = GetDisplayer(reward.Type);
			// For an unsupported type, only the name and role are shown and no section is visible.
			if (displayer == null)
			{
				Log.Error("Unsupported reward type: " + reward.Type);
				return;
			}

			displayer.Display(reward, this);
		}

		public static bool CanDisplay(Reward.Types.Type rewardType)
		{
			return GetDisplayer(rewardType) != null;
		}

		/// <summary>
		/// Strategy for filling one reward section. Because the classes are nested, they can write
		/// the target's private fields directly, and they hold no state of their own.
		/// </summary>
		private interface IDisplayer
		{
			void Display(Reward reward, ChatCarouselItemContentClanChestRewardMessage target);
		}

		private class EquipmentDisplayer : IDisplayer
		{
			public void Display(Reward reward, ChatCarouselItemContentClanChestRewardMessage target)
			{
				target._equipmentRoot.SetActive(true);

				EquipmentEntry equipmentEntry = reward.GetExtension(EquipmentReward.Ext).Equipment;
				Equipment equipment = DataHelper.EquipmentData.GetEquipment(equipmentEntry.EquipmentId);
				// The battle class icon row is shown only when the equipment has a battle class.
				if (equipment.HasBattleClass)
				{
					target._equipmentClassRoot.SetActive(true);
					BattleClass battleClass = DataHelper.GetBattleClass(equipment.BattleClass);
					target._equipmentClassIcon.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(
						battleClass.Icon);
				}
				else
				{
					target._equipmentClassRoot.SetActive(false);
				}

				// A candidate with count 1 supplies the name and rarity colour here, and the info
				// dialog opened by the click action.
				StoredEquipment storedItem = StoredItemFactory.CreateEquipmentCandidate(equipmentEntry, 1);
				target._equipmentName.text = storedItem.GetName();
				target._equipmentName.color = Utils.RarityColors.Chat[storedItem.GetRarity()];

				var equipmentRestrictions
					= EquipmentRestrictionsHelper.GetSortedByValueRestrictions(equipmentEntry.RestrictionsList);
				target._equipmentStatIcon.sprite
					= Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(equipmentRestrictions[0].GetData().Stat);
				target._equipmentStatValue.text = GetFormattedStatValue(equipmentRestrictions);

				target._clickAction = () =>
				                      {
					                      ItemsInfoDialog itemsInfoDialog
						                      = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
					                      itemsInfoDialog.Init(storedItem, true, true);
				                      };
			}

			/// <summary>
			/// With one restriction, this returns that restriction's value. Otherwise it returns a
			/// range from the first value to the second value minus one; for example, 10 and 20
			/// give "10-19". Any restrictions after the second are ignored.
			/// </summary>
			private string GetFormattedStatValue(System.Collections.Generic.List<Restrictions.RestrictionUnitStat> restrictions)
			{
				if (restrictions.Count == 1)
				{
					return StringUtils.FormatInt(restrictions[0].GetData().RequiredValue);
				}
				return string.Format("{0}-{1}",
					StringUtils.FormatInt(restrictions[0].GetData().RequiredValue),
					StringUtils.FormatInt(restrictions[1].GetData().RequiredValue - 1));
			}
		}

		private class ResourcesDisplayer : IDisplayer
		{
			public void Display(Reward reward, ChatCarouselItemContentClanChestRewardMessage target)
			{
				// Only the first resource value in the reward is shown.
				global::Sh.Settings.Resources.Types.ResourceValue resource = reward.GetExtension(ResourcesReward.Ext).Resources.ValuesList.First();

				target._rewardRoot.SetActive(true);

				target._resourcesView.Init(resource.Type, resource.Value);
			}
		}

		private class CraftPieceDisplayer : IDisplayer
		{
			public void Display(Reward reward, ChatCarouselItemContentClanChestRewardMessage target)
			{
				target._craftPieceRoot.SetActive(true);

				CraftPieceReward pieceReward = reward.GetExtension(CraftPieceReward.Ext);
				CraftPiece craftPiece = DataHelper.Craft.GetCraftPiece(pieceReward.CraftPieceId);
				// The small icon is used when it is set; when it is null or empty, the full icon
				// is used instead.
				target._craftPieceIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(!string.IsNullOrEmpty(craftPiece.IconSmall) ? craftPiece.IconSmall : craftPiece.Icon);
				target._craftPieceCount.text = StringUtils.FormatInt(pieceReward.Count);
			}
		}

		private class GemstoneDisplayer : IDisplayer
		{
			public void Display(Reward reward, ChatCarouselItemContentClanChestRewardMessage target)
			{
				target._gemstoneRoot.SetActive(true);
				GemstoneReward gemstoneReward = reward.GetExtension(GemstoneReward.Ext);
				Gemstone stone = DataHelper.Gemstones.GetGemstone(gemstoneReward.Gemstone.GemstoneId);
				// The stone name is localized first and then passed as the argument to the
				// localized header.
				target._gemstoneNameLabel.text = Localization.Get("LID.GemStoneInfoDialog.Header", Localization.Get(stone.Name));
				target._gemstoneNameLabel.color = Utils.RarityColors.TextOnDarkBg[stone.Rarity];
				target._gemstoneImage.color = Utils.RarityColors.RewardSlot[stone.Rarity];
				// Opens the gem info dialog centered on screen. The share button is disabled after
				// Init, which overrides the buttons passed to Init.
				target._clickAction = () =>
				                      {
					                      GemItemInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
					                      dialog.Init(
						                      new GemstoneData(StoredItemFactory.CreateGemstoneCandidate(gemstoneReward.Gemstone, 1), null, null, null),
						                      Dialogs.ShareToChat.ShareToChatDialogButtons.All
						                      );
					                      dialog.ShowOnCenter();
					                      dialog.DisableShareButton();
				                      };
			}
		}

		/// <summary>
		/// Shared static instances; this works because the displayers keep no per-message data.
		/// </summary>
		private static readonly IDisplayer EquipmentDisplayerInstance = new EquipmentDisplayer();
		private static readonly IDisplayer ResourcesDisplayerInstance = new ResourcesDisplayer();
		private static readonly IDisplayer CraftPieceDisplayerInstance = new CraftPieceDisplayer();
		private static readonly IDisplayer GemstoneDisplayerInstance = new GemstoneDisplayer();

		/// <summary>
		/// Four reward types map to displayers, and every other type gives null, which means
		/// unsupported.
		/// </summary>
		private static IDisplayer GetDisplayer(Reward.Types.Type rewardType)
		{
			switch (rewardType)
			{
				case Reward.Types.Type.EQUIPMENT_REWARD:
					return EquipmentDisplayerInstance;
				case Reward.Types.Type.RESOURCES_REWARD:
					return ResourcesDisplayerInstance;
				case Reward.Types.Type.CRAFT_PIECE_REWARD:
					return CraftPieceDisplayerInstance;
				case Reward.Types.Type.GEMSTONE_REWARD:
					return GemstoneDisplayerInstance;
				default:
					return null;
			}
		}

		/// <summary>
		/// Does nothing when the current reward set no action, as with resources and craft pieces.
		/// </summary>
		public void OnInfoClicked()
		{
			if (_clickAction != null)
			{
				_clickAction();
			}
		}
	}
}
