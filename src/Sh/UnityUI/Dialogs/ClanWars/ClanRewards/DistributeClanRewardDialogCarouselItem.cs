/*
 * Fills one row of the reward distribution member list from its row model and handles that row's
 * buttons. Init stores the model in Data and switches between a short divider layout and a full
 * member layout with level, name, role, donated, clan-war and rating values. The click handlers
 * later read the stored Data. Sending first checks eligibility and whether a give-reward request
 * is pending, then opens the confirmation dialog with the same row model. The other two handlers
 * show tooltips at serialized anchor positions.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.ServerInteraction;
using Sh.Clans;
using Sh.Clans.ClanResource;
using Sh.UnityUI;
using Sh.Utils;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using System;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
	/// <summary>
	/// One row of the member list: either a divider or a member with place, stats and send
	/// controls.
	/// </summary>
	public class DistributeClanRewardDialogCarouselItem : CarouselItem<DistributeClanRewardDialogCarouselItemData>
	{
		/// <summary>
		/// Its preferred height is what makes the carousel lay out divider and member rows at
		/// different heights.
		/// </summary>
		[SerializeField]
		LayoutElement _layoutElement;
		/// <summary>
		/// Shown only for divider rows, while _content is shown only for member rows. Init sets
		/// both on every call, so exactly one is active afterwards.
		/// </summary>
		[SerializeField]
		GameObject _hideContent;
		[SerializeField]
		GameObject _content;
		[SerializeField]
		RatingPlace _placeLabel;
		[SerializeField]
		Text _levelLabel;
		[SerializeField]
		Text _nameLabel;
		[SerializeField]
		Text _clanRoleLabel;
		[SerializeField]
		Text _donatedResourcesLabel;
		[SerializeField]
		Text _clanWarResourcesLabel;
		[SerializeField]
		Text _ratingLabel;
		/// <summary>
		/// Exactly one of the two send buttons is active on a member row, chosen by CanGiveReward
		/// in Init.
		/// </summary>
		[SerializeField]
		GameObject _sendButton;
		[SerializeField]
		GameObject _cantSendButton;
		[SerializeField]
		Graphic _background;
		[SerializeField]
		Graphic _nameBackground;
		[SerializeField]
		Graphic _roleBackground;
		/// <summary>
		/// The game-owner colours are used only for the local player's row, and the usual colours
		/// for every other member row.
		/// </summary>
		[SerializeField]
		Color32 _gameOwnerBackColor;
		[SerializeField]
		Color32 _gameOwnerNameBackColor;
		[SerializeField]
		Color32 _usualBackColor;
		[SerializeField]
		Color32 _usualNameBackColor;
		[SerializeField]
		Color32 _usualRoleColor;
		[SerializeField]
		Color32 _gameOwnerRoleColor;
		/// <summary>
		/// Position where the character tooltip opens. It is also hidden on the local player's row.
		/// </summary>
		[SerializeField]
		RectTransform _infoButtonTooltipTransform;
		[SerializeField]
		RectTransform _cantSendButtonTooltipTransform;

		/// <summary>
		/// Set only by Init, so it stays null until the first Init call. OnSendClicked checks for
		/// that.
		/// </summary>
		public override DistributeClanRewardDialogCarouselItemData Data { get; protected set; }

		/// <summary>
		/// Does nothing, so the Data and labels from the last Init remain in place.
		/// </summary>
		public override void Clear()
		{
		}

		public override void Init(DistributeClanRewardDialogCarouselItemData data)
		{
			Data = data;
			if (data.IsDivider())
			{
				// The divider row is shorter than member rows, 50 versus 86.
				_layoutElement.preferredHeight = 50f;
				_hideContent.SetActive(true);
				_content.SetActive(false);
				return;
			}
			_layoutElement.preferredHeight = 86f;
			_hideContent.SetActive(false);
			_content.SetActive(true);
			PretenderForClanReward pretender = data.GetPretender();
			_levelLabel.text = StringUtils.FormatInt(pretender.GetCharacter().Level);
			_nameLabel.text = pretender.GetCharacter().Name;
			IClanRole iclanRole = pretender.GetClanRole();
			_clanRoleLabel.text = iclanRole.LocalizedName;
			_donatedResourcesLabel.text = StringUtils.FormatInt(pretender.GetDonates());
			_clanWarResourcesLabel.text = StringUtils.FormatInt(pretender.GetClanResources());
			_ratingLabel.text = StringUtils.FormatInt(pretender.GetCharacter().Rating);
			// The local player's own row uses highlight colours and has no info tooltip button.
			if (pretender.GetId() == Game.Id)
			{
				_placeLabel.InitForSelf(Data.GetPretenderPlace());
				_background.color = _gameOwnerBackColor;
				_nameBackground.color = _gameOwnerNameBackColor;
				_roleBackground.color = _gameOwnerRoleColor;
				_infoButtonTooltipTransform.gameObject.SetActive(false);
			}
			else
			{
				_placeLabel.InitForConcretePlace(Data.GetPretenderPlace());
				_background.color = _usualBackColor;
				_nameBackground.color = _usualNameBackColor;
				_roleBackground.color = _usualRoleColor;
				_infoButtonTooltipTransform.gameObject.SetActive(true);
			}
			_sendButton.SetActive(pretender.CanGiveReward());
			_cantSendButton.SetActive(!pretender.CanGiveReward());
		}

		CharacterTooltipContext CreateTooltipContext()
		{
			// Builds a new context on every call from the row's character. It is called only after
			// OnCharacterClicked has ruled out divider rows.
			return new CharacterTooltipContext(CharacterTooltipContext.Type.ProfileAndVisit, new TooltipCharacterInfo(Data.GetPretender().GetCharacter()));
		}

		public void OnSendClicked()
		{
			// Divider rows have no pretender, and GetPretender would log an error for them.
			if (Data == null || Data.IsDivider())
			{
				return;
			}
			if (!Data.GetPretender().CanGiveReward())
			{
				string canNotSendMessage = GetCanNotSendMessage();
				if (!string.IsNullOrEmpty(canNotSendMessage))
				{
					Main.Instance.GuiManager.ShowMessage(canNotSendMessage);
				}
				return;
			}
			IClanResourceManager clanResourceManager = Main.Instance.Session.ClanManager.GetClanResourceManager();
			// Only one give-reward request may be in flight at a time, so the confirm dialog is
			// not opened while a response is pending.
			if (clanResourceManager.IsWaitingForGiveRewardResponse())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWars.Warning.Wait"));
				return;
			}
			// The confirm dialog gets this same row model and reads both the member and the reward
			// from it.
			Main.Instance.GuiManager.ShowDialog<DistributeClanRewardsConfirmDialog>().Init(Data);
		}

		string GetCanNotSendMessage()
		{
			// For a divider row, GetPretender logs an error and returns null, so this method
			// returns empty.
			if (Data.GetPretender() != null && !Data.GetPretender().CanGiveReward())
			{
				ClanMemberRewardStatus rewardStatus = Data.GetPretender().GetRewardStatus();
				// NOT_ENOUGH_RESOURCE is the only status with a message. Any other status returns
				// empty, so the caller shows nothing.
				if (rewardStatus != ClanMemberRewardStatus.NOT_ENOUGH_RESOURCE)
				{
					Logger.Warning("unknown ClanMemberRewardStatus: " + Data.GetPretender().GetRewardStatus());
					return string.Empty;
				}
				return Localization.Get("LID.ClanRewards.CannotSendNotEnough");
			}
			return string.Empty;
		}

		public void OnCantSendClicked()
		{
			string canNotSendMessage = GetCanNotSendMessage();
			if (string.IsNullOrEmpty(canNotSendMessage))
			{
				return;
			}
			// The message is fetched here only to decide whether any tooltip is needed. The
			// tooltip opens under the nearest GuiBase at the cant-send button.
			SimpleTooltip simpleTooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _cantSendButtonTooltipTransform.position);
			simpleTooltip.Init(GetCanNotSendMessage(), SimpleTooltip.ArrowPointing.Right, SimpleTooltip.Background.Gray);
		}

		public void OnCharacterClicked()
		{
			// No tooltip is shown for the local player's own row.
			if (Data.GetPretender() == null || Data.GetPretender().GetCharacter().Id == Game.Id)
			{
				return;
			}
			// A divider row returns null from GetPretender and is turned away above. Any other
			// member's tooltip opens at the info button position.
			CharacterTooltip characterTooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _infoButtonTooltipTransform.position);
			characterTooltip.Init(CreateTooltipContext());
		}
	}
}
