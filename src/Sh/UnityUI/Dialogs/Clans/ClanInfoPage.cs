/*
 * Clan details page inside the clan dialog. Init shows what the context's cached clan data holds,
 * requests full info from the clan manager and shows a spinner. RefreshClanData receives the full
 * data, redraws the header fields and the sorted member list, and hides the spinner. The action
 * buttons depend on whether the viewed clan is the player's and on its invite policy. The sort
 * handlers swap the comparison delegate and rerun RefreshClanData on the last clan data, so
 * re-sorting sends no new request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Clans;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;
using ClanMember = Sh.Clans.ClanMember;

namespace Sh.UnityUI.Dialogs.Clans
{
	public class ClanInfoPage : AbstractClanPage
	{
		[SerializeField] private Text _clanName;
		[SerializeField] private Text _ratingValue;
		[SerializeField] private Text _clanWarRatingValue;
		[SerializeField] private RectTransform _emblemContainer;
		[SerializeField] private ClanEmblemView _emblemPrefab;
		[SerializeField] private Text _description;
		[SerializeField] private Text _membersCount;
		[SerializeField] private Text _clanPolicy;
		[SerializeField] private Text _minRatingText;
		[SerializeField] private Text _locale;
		
		[SerializeField] private ClanMembersCarousel _carousel;
		
		[SerializeField] private RectTransform _leaveButton;
		[SerializeField] private Image _joinButton;
		[SerializeField] private Image _requestJoinButton;
		[SerializeField] private RectTransform _editButton;
		[SerializeField] private RectTransform _backButton;
		[SerializeField] private RectTransform _gradient;
		[SerializeField] private GameObject _sortButtonsPanel;
		[SerializeField] private SortRatingButton[] _sortRatingButtons;

		private IClanDataFull _clan;
		private ClanEmblemView _emblem;
		private SimpleDialog _leaveConfirmDialog;
		/// <summary>
		/// Comparison used to order the members; Init sets it to rating, and the sort buttons
		/// replace it.
		/// </summary>
		private Comparison<IClanMemberDataProvider> _sortDelegate;
		/// <summary>
		/// True when the player belongs to the viewed clan; member rows are then built with the
		/// extended resource and donation columns.
		/// </summary>
		private bool _isOurClan;


		public override void RefreshClanData(IClanDataFull clanData)
		{
			_clan = clanData;
			// Recomputed on every refresh by comparing the viewed clan's id with the player's clan
			// id.
			_isOurClan = Main.Instance.Session.ClanManager.IsPlayerInClan() && Main.Instance.Session.ClanManager.GetPlayerClan().Id == _clan.Id;
			
			_context.Dialog.HideSpinner();
			_backButton.gameObject.SetActive(_context.BackContext != null || _context.BackAction != null);
	
			SetClanInfo();
			
			// ToList makes a new list, so the in-place sort in CreateMembersList reorders this
			// copy and not _clan.Members.
			var members = _clan.Members.ToList();
			int membersCount = members.Count;
			_carousel.Init(CreateMembersList(members));
			_context.Dialog.HideSpinner();

			// The gradient shows only for fewer than five members: 4 members show it, 5 hide it.
			_gradient.gameObject.SetActive(membersCount < 5);
		}

		private List<IClanMembersListItem> CreateMembersList(List<IClanMemberDataProvider> members)
		{
			var items = new List<IClanMembersListItem>();
			// Places follow the sorted order: the first member after sorting gets place 1, the
			// next gets 2, and so on.
			members.Sort(_sortDelegate);
			int place = 1;

			foreach (var member in members)
			{
				items.Add(new ClanMembersListItem(member, place, _isOurClan));
				place++;
			}
			return items;
		}

		protected override void Init()
		{
			_sortDelegate = ClanMember.SortByRating;
			// Index 2 is the rating button, the same index OnSortByRating presses.
			SetButtonsPressedState(2);
			
			_backButton.gameObject.SetActive(_context.BackContext != null || _context.BackAction != null);

			// When the page switches to a different clan, the old member list is emptied so it
			// does not show while the new data is pending.
			if (_clan != null)
			{
				if (_clan.Id != _context.ClanData.Id)
					_carousel.Init(new List<IClanMembersListItem>());
			}

			// The page works from the converted context data until RefreshClanData supplies the
			// full info.
			_clan = _context.ClanData.ConvertToFullInfo();
			SetClanInfo();
			Main.Instance.Session.ClanManager.RequestClanInfo(_clan.Id);
			// RefreshClanData hides the spinner shown here.
			_context.Dialog.ShowSpinner();
		}

		private void SetClanInfo()
		{
			_clanName.text = _clan.Name;
			_ratingValue.text = _clan.Rating.FormatInt();
			_clanWarRatingValue.text = _clan.ClanWarRating.FormatInt();
			
			// Each call replaces the emblem: the old instance is destroyed before a new one is
			// created from the prefab.
			ClearEmblem();
			_emblem = Instantiate<ClanEmblemView>(_emblemPrefab);
			_emblem.Init(_clan.Emblem, "#FFFFFF");
			_emblem.transform.SetParent(_emblemContainer, false);

			_description.text = _clan.Description;
			_membersCount.text = _clan.MembersCount + "/" + _clan.MaxMembersCount;
			_clanPolicy.text = ClanUtils.GetClanTypeLocalization(_clan.InvitePolicy);
			_minRatingText.text = _clan.MinRatingToJoin.FormatInt();
			_locale.text = Localization.Get(_clan.Locale.Lid);

			ManageActionButtons();
		}

		private void ManageActionButtons()
		{
			// For MyClan, the leave and sort controls are shown, and the edit button appears only
			// if the player's role allows editing. Both other-clan cases hide those controls and
			// leave the join buttons to the invite policy. Any other value throws.
			var infoType = _context.GetClanInfoType();
			switch (infoType){
				case ClanInfoType.MyClan:
					_sortButtonsPanel.SetActive(true);
					_leaveButton.gameObject.SetActive(true);
					_joinButton.gameObject.SetActive(false);
					_requestJoinButton.gameObject.SetActive(false);
					_editButton.gameObject.SetActive(_context.Manager.GetPlayerRole().CanEditSquad);
					break;
				case ClanInfoType.SomeClanButExsitsMy:
				case ClanInfoType.SomeClan:
					_sortButtonsPanel.SetActive(false);
					_leaveButton.gameObject.SetActive(false);
					_editButton.gameObject.SetActive(false);
					EnableButtonsByPolicy(infoType);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void EnableButtonsByPolicy(ClanInfoType infoType)
		{
			var material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
			var desaturatedMaterial = Main.Instance.MaterialsCollection.DesaturateMaterial;

			// OPEN shows the join button and BY_REQUEST shows the request button. When the context
			// says the player cannot join, that button stays visible but gets the desaturated
			// material. PRIVATE hides both; an unknown policy is logged and the buttons are left
			// as they were.
			var canBeJoined = _context.CanTryJoinToClan(infoType, _clan);
			switch (_clan.InvitePolicy)
			{
				case ClanInvitePolicy.OPEN:
					_joinButton.gameObject.SetActive(true);
					_joinButton.material = canBeJoined ? material : desaturatedMaterial;
					_requestJoinButton.gameObject.SetActive(false);
					break;
				case ClanInvitePolicy.BY_REQUEST:
					_joinButton.gameObject.SetActive(false);
					_requestJoinButton.gameObject.SetActive(true);
					_requestJoinButton.material = canBeJoined ? material : desaturatedMaterial;
					break;
				case ClanInvitePolicy.PRIVATE:
					_joinButton.gameObject.SetActive(false);
					_requestJoinButton.gameObject.SetActive(false);
					break;
				default:
					Utils.Log.Logger.Error("EnableButtonsByPolicy unknown policy " + _clan.InvitePolicy);
					break;
			}
		}

		public void OnLeaveClanClicked()
		{
			// Any confirmation already open is hidden first, so at most one is tracked.
			if (_leaveConfirmDialog != null)
				_leaveConfirmDialog.Hide(false);

			_leaveConfirmDialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			_leaveConfirmDialog.InitYesNoDialog(
				Localization.Get("LID.Attention"),
				Localization.Get("LID.Clans.LeaveClanQuestion"),
				Localization.Get("LID.Yes"),
				Localization.Get("LID.No"));
			_leaveConfirmDialog.OnYesNo = OnLeaveClanSubmitted;
		}

		private void OnLeaveClanSubmitted(bool value)
		{
			// The reference is cleared before anything else so that ClearPage does not try to hide
			// a dialog that has already answered.
			_leaveConfirmDialog = null;
			if (_context == null)
			{
				Utils.Log.Logger.Warning("ClanInfoPage.OnLeaveClanSubmitted no context");
				return;
			}

			// Only a Yes answer leaves the clan.
			if (value)
				_context.Manager.LeaveClan();
		}

		public void OnJoinClanClicked()
		{
			_context.Manager.TryJoinClan(_clan);
		}

		public void OnRequestJoinToClanClicked()
		{
			// Same manager call as the open-join button; both pass the viewed clan.
			_context.Manager.TryJoinClan(_clan);
		}

		public void OnEditClanClicked()
		{
			// A new edit context is built from the current one, and the dialog switches to its
			// first tab.
			var context = ClanDialogStateContext.CreateForEdit(_context);
			context.Dialog.SetPages(context, context.GetFirstTabType());
		}

		protected override void ClearPage()
		{
			// Closes any pending leave confirmation, then resets the header texts to empty, zero
			// or the OPEN policy label.
			if (_leaveConfirmDialog != null)
			{
				_leaveConfirmDialog.Hide(false);
				_leaveConfirmDialog = null;
			}

			_clanName.text = string.Empty;
			_ratingValue.text = 0.FormatInt();
			ClearEmblem();
			_description.text = string.Empty;
			_membersCount.text = string.Empty;
			_clanPolicy.text = ClanUtils.GetClanTypeLocalization(ClanInvitePolicy.OPEN);
			_minRatingText.text = 0.FormatInt();
			_locale.text = string.Empty;
		}

		private void ClearEmblem()
		{
			if (_emblem != null)
			{
				// Detached first because Destroy is deferred, so the old emblem leaves the
				// container at once.
				_emblem.transform.SetParent(null);
				Destroy(_emblem.gameObject);
			}
		}

		public void OnBackButtonClicked()
		{
			// BackAction takes priority over BackContext: the dialog is hidden first, then the
			// action runs.
			if (_context.BackAction != null)
			{
				_context.Dialog.Hide(true);
				_context.BackAction();
			}
			else if (_context.BackContext != null)
			{
				// Goes to the back context's second page in the order of its Pages values, so
				// Pages must hold at least two entries or the index throws.
				_context.Dialog.SetPages(_context.BackContext, _context.BackContext.Pages.Values.ToList()[1]);
			}
		}

		public void OnSortByRating()
		{
			// Button indices map to sorts as 2 for rating, 1 for clan resources and 0 for
			// donations.
			SetButtonsPressedState(2);
			_sortDelegate = ClanMember.SortByRating;
			// Without loaded data, only the delegate and button state change, and the next
			// RefreshClanData uses them.
			if (_clan != null)
			{
				RefreshClanData(_clan);
			}
		}
		
		public void OnSortByClanResources()
		{
			SetButtonsPressedState(1);
			_sortDelegate = ClanMember.SortByClanResources;
			if (_clan != null)
			{
				RefreshClanData(_clan);
			}
		}

		public void OnSortByDonations()
		{
			SetButtonsPressedState(0);
			_sortDelegate = ClanMember.SortByDonations;
			if (_clan != null)
			{
				RefreshClanData(_clan);
			}
		}

		private void SetButtonsPressedState(int pressedButtonIdx)
		{
			// Only the button at the given index is pressed; an index outside the array leaves
			// every button unpressed.
			for (int i = 0; i < _sortRatingButtons.Length; i++)
			{
				_sortRatingButtons[i].SetPressedState(i == pressedButtonIdx);
			}
		}
	}
}
