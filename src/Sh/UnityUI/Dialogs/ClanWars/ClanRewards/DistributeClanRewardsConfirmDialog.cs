/*
 * Asks the player to confirm giving a reward to the member chosen in a carousel row, and shows
 * that member's level and name. Init fills the labels and subscribes to manager and clan events,
 * and OnDestroy removes those handlers. Any of these events closes the dialog once the member has
 * left the player's clan or the manager no longer allows this reward to be distributed. While a
 * give-reward request is pending, both buttons are desaturated and clicks only show a wait
 * message.
 */
using Sh.ServerInteraction;
using Sh.Clans.ClanResource;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
	public class DistributeClanRewardsConfirmDialog : BaseDialog
	{
		[SerializeField]
		GameObject _yesButton;
		[SerializeField]
		GameObject _noButton;
		[SerializeField]
		Text _descriptionText;
		[SerializeField]
		Text _playerLevel;
		[SerializeField]
		Text _playerName;

		DistributeClanRewardDialogCarouselItemData _data;

		/// <summary>
		/// The row must be a member row, not a divider, because the pretender's character is read
		/// right away.
		/// </summary>
		public void Init(DistributeClanRewardDialogCarouselItemData data)
		{
			_data = data;
			_descriptionText.text = Localization.Get("LID.ClanRewards.Confirm.Text$1");
			_playerLevel.text = _data.GetPretender().GetCharacter().Level.ToString();
			_playerName.text = _data.GetPretender().GetCharacter().Name;

			RefreshButtons();
			Manager.WaitingForGiveRewardResponseChanged += OnWaitingForResponseChanged;
			Manager.PeriodChanged += HideIfNotValid;
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan += HideIfNotValid;
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged += HideIfNotValid;
			Manager.PreviousPeriodRewardGivedOut += HideIfNotValid;
		}

		void HideIfNotValid()
		{
			if (!IsValidForGiveout())
			{
				Hide(false);
			}
		}

		protected void OnDestroy()
		{
			Manager.WaitingForGiveRewardResponseChanged -= OnWaitingForResponseChanged;
			Manager.PeriodChanged -= HideIfNotValid;
			Manager.PreviousPeriodRewardGivedOut -= HideIfNotValid;
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= HideIfNotValid;
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged -= HideIfNotValid;
		}

		void OnWaitingForResponseChanged()
		{
			if (!IsValidForGiveout())
			{
				Hide(false);
				return;
			}
			RefreshButtons();
		}

		bool IsValidForGiveout()
		{
			return Main.Instance.Session.ClanManager.GetPlayerClanSafe().ContainsMember(_data.GetPretender().GetId()) && Manager.PlayerCanDistributeReward(_data.GetReward());
		}

		void RefreshButtons()
		{
			// Desaturation is on while a response is pending and off once it is no longer pending.
			Desaturation.SetEnabled(_yesButton, Manager.IsWaitingForGiveRewardResponse());
			Desaturation.SetEnabled(_noButton, Manager.IsWaitingForGiveRewardResponse());
		}

		public void OnYesClick()
		{
			if (Manager.IsWaitingForGiveRewardResponse())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWars.Warning.Wait"));
				return;
			}
			if (!IsValidForGiveout())
			{
				Hide(false);
				return;
			}
			// Sends the reward and member ids without hiding the dialog. Later manager events may
			// close it through HideIfNotValid.
			Manager.SendRewardToClanMember(_data.GetReward().GetId(), _data.GetPretender().GetId());
		}

		public void OnNoClick()
		{
			if (Manager.IsWaitingForGiveRewardResponse())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWars.Warning.Wait"));
				return;
			}
			Hide(false);
		}

		static IClanResourceManager Manager
		{
			get { return Main.Instance.Session.ClanManager.GetClanResourceManager(); }
		}
	}
}
