/*
 * Fills the info panel for a gem dust item: its header, the experience one unit of dust gives, and
 * which gemstone rarity and craft piece yield this dust. Init casts the incoming data, marks it
 * Selected and reuses a single child GemDustView. It then scans gemstone and craft settings
 * through FindGemstone and FindCraftPiece, hiding each source panel when no match is found. Init
 * has to succeed before sharing is offered, because the stored _dustData is what the share-to-chat
 * methods read.
 */
#region

using System;
using System.Linq;
using Sh.Settings;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

#endregion

namespace Sh.UnityUI.Dialogs.Gemstones.ItemInfo
{
	public class GemDustInfoView : GemItemInfoView
	{
		[SerializeField]
		private GemDustView _dustViewPrefab;

		[SerializeField]
		private Transform _dustViewContainer;

		[SerializeField]
		private Text _gemDustHeader;

		[SerializeField]
		private Text _expText;

		[SerializeField]
		private Text _howToGetLabel;

		[SerializeField]
		private GameObject _gemstoneInfoPanel;

		[SerializeField]
		private Image _gemstoneImage;

		[SerializeField]
		private Text _gemstoneLabel;

		[SerializeField]
		private GameObject _craftPieceInfoPanel;

		[SerializeField]
		private Image _craftPieceImage;

		[SerializeField]
		private Text _craftPieceLabel;

		/// <summary>
		/// Created on the first Init and kept, so later Init calls on this view rebind the same
		/// child instead of adding another.
		/// </summary>
		private GemDustView _dustView;

		private GemDustData _dustData;

		public override void Init(GemDragItemData data)
		{
			// Set before the type check, so the caption is localized even when the data is
			// rejected.
			_howToGetLabel.text = Localization.Get("LID.GemDustInfoDialog.PurchaseDustFrom.Caption");

			_dustData = data as GemDustData;

			if (_dustData == null)
			{
				Logger.Error("GemDustInfoView.Init wrong data");
				return;
			}

			// Changes the state on the passed data object itself, before the child view is
			// initialized from it.
			_dustData.State = GemDustData.StateType.Selected;

			if (_dustView == null)
			{
				_dustView = Instantiate(_dustViewPrefab);
				_dustView.transform.SetParent(_dustViewContainer, false);
			}

			_dustView.Init(_dustData);
			_dustView.SetReceivedBackground(true);

			_gemDustHeader.text = Localization.Get("LID.GemDustInfoDialog.Header", Localization.Get(DataHelper.GetResourceDescription(_dustData.GemDust.Type).Name));
			// Shows the experience granted by a count of 1 of this dust type.
			_expText.text = StringUtils.FormatInt(DataHelper.Gemstones.GetExperienceForGemDust(_dustData.GemDust.Type, 1));

			var gemstone = FindGemstone(_dustData.GemDust.Type);
			if (gemstone != null)
			{
				_gemstoneInfoPanel.SetActive(true);
				_gemstoneImage.color = RarityColors.RewardSlot[gemstone.Rarity];
				_gemstoneLabel.text = Localization.Get("LID.GemDustInfoDialog.PurchaseDustFrom.Gemstone." + GetRarityToLid(gemstone.Rarity));
				_gemstoneLabel.color = RarityColors.TextOnDarkBg[gemstone.Rarity];
			}
			else
			{
				_gemstoneInfoPanel.SetActive(false);
			}

			var craftPiece = FindCraftPiece(_dustData.GemDust.Type);
			if (craftPiece != null)
			{
				_craftPieceInfoPanel.SetActive(true);
				_craftPieceImage.sprite = Main.Instance.ResourcesManager.Icons.Get(!string.IsNullOrEmpty(craftPiece.IconSmall) ? craftPiece.IconSmall : craftPiece.Icon);
				_craftPieceLabel.text = Localization.Get("LID.GemDustInfoDialog.PurchaseDustFrom.CraftPiece." + GetRarityToLid(craftPiece.Rarity));
				_craftPieceLabel.color = RarityColors.TextOnDarkBg[craftPiece.Rarity];
			}
			else
			{
				_craftPieceInfoPanel.SetActive(false);
			}
		}

		/// <summary>
		/// Returns the first gemstone whose first level has, among its disenchant rewards, a
		/// resources reward whose first resource is this dust type. Gemstones with no levels are
		/// skipped, and a null result hides the gemstone source panel.
		/// </summary>
		private static Gemstone FindGemstone(ResourceType gemDustType)
		{
			var gemstones = DataHelper.Gemstones.GetAllGemstones();
			for (int i = 0; i < gemstones.Count; i++)
			{
				var gemstone = gemstones[i];
				if (gemstone.LevelsNullOrEmpty)
				{
					continue;
				}

				var gemstoneLevel = gemstone.LevelsList[0];
				for (int j = 0; j < gemstoneLevel.DisenchantRewardsList.Count; j++)
				{
					var reward = gemstoneLevel.DisenchantRewardsList[j];
					if (reward.Type == Reward.Types.Type.RESOURCES_REWARD)
					{
						var resourceReward = reward.GetExtension(ServerInteraction.ResourcesReward.Ext);
						if (!resourceReward.Resources.ValuesNullOrEmpty && resourceReward.Resources.ValuesList[0].Type == gemDustType)
						{
							return gemstone;
						}
					}
				}
			}

			return null;
		}

		private static CraftPiece FindCraftPiece(ResourceType gemDustType)
		{
			var craftPieces = DataHelper.Craft.GetAllCraftPieces();
			for (int i = 0; i < craftPieces.Count; i++)
			{
				var craftPiece = craftPieces[i];

				// Each craft piece is matched to its diffuse setting by id. A piece without a
				// setting is passed over, and only the type of the first diffuse resource is
				// compared.
				var diffuseSetting = DataHelper.Gemstones.GetCraftPieceDiffuseSettings().FirstOrDefault(s => s.CraftPieceId == craftPiece.Id);
				if (diffuseSetting != null && diffuseSetting.DiffuseResources.ValuesList[0].Type == gemDustType)
				{
					return craftPiece;
				}
			}

			return null;
		}

		/// <summary>
		/// Turns the enum name into a key suffix with only its first letter uppercase; for example,
		/// a value named EPIC gives Epic and the key ending in Gemstone.Epic.
		/// </summary>
		private static string GetRarityToLid(Rarity rarity)
		{
			var rarityString = rarity.ToString();
			return rarityString[0] + rarityString.ToLower().Substring(1);
		}

		/// <summary>
		/// False until Init has stored dust data with a GemDust, and false whenever
		/// Game.IsOurNormalLocation() does not hold.
		/// </summary>
		public override bool IsShareToChatButtonVisible()
		{
			return Game.IsOurNormalLocation() && _dustData != null && _dustData.GemDust != null;
		}

		public override void HandleShareToChat(ShareToChatDialogButtons buttonsType)
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.Dialogs.ShareToChat.ShareToChatDialog>();
			dialog.Init(new ShareResourceController(_dustData.GemDust.Type, _dustData.Count(), buttonsType, _dustData.GemDust.GetRarity()));
		}
	}
}
