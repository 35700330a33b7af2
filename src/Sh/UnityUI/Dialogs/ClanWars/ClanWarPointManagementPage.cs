/*
 * Shows the management page of a clan war point: a carousel with one item per squad slot, a
 * description or warning block about the point's restrictions, and a clan lead message that
 * permitted roles can add, edit or delete. Init must run before Refresh, because Refresh reads the
 * point, map info and units pool that Init stores. Carousel items call back into OnPlaceUnits,
 * OnMoveUnits and OnRemoveSquad. The slot chosen there is kept in _selectedSlot and read later by
 * the squad dialog callbacks. Message changes go to the server through
 * ClanWarsCommands.ChangeMessage together with the map version.
 */
using Sh.Clans;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.ClanWars.Squads;
using Sh.UnityUI.Tooltips;
using Sh.Units;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Clans.ClanWars.MapInfo;
using Sh.Clans.ClanWars;

#pragma warning disable IDE0017 // Simplify object initialization

namespace Sh.UnityUI.Dialogs.ClanWars
{
	public class ClanWarPointManagementPage : ClanWarPointDialog.ClanWarPointPage
	{
		#region SerializefField
		[SerializeField]
		private ClanWarSquadsCarousel _carousel;

		[SerializeField]
		private RectTransform _clanLeadMessageBack;

		[SerializeField]
		private InputField _clanLeadMessageText;
		
		[SerializeField]
		private Button _editMessageButton;

		[SerializeField]
		private RectTransform _deleteMessageButton;

		[SerializeField]
		private RectTransform _addClanLeadMessageBlock;

		/// <summary>
		/// Show hides the bottom line when its text is null or empty, and writes an empty string
		/// rather than null into the label.
		/// </summary>
		[Serializable]
		private struct NormalPointDescriptionBlock
		{
			public void Hide()
			{
				_object.SetActive(false);
			}

			public void Show(string headerText, string bottomText = null)
			{
				_headerText.text = headerText;
				_bottomText.gameObject.SetActive(!string.IsNullOrEmpty(bottomText));
				_bottomText.text = bottomText ?? string.Empty;
				_object.SetActive(true);
			}

			[SerializeField]
			private GameObject _object;

			[SerializeField]
			private Text _bottomText;

			[SerializeField]
			private Text _headerText;
		}

		/// <summary>
		/// hasInfo switches the info text and the info button on or off together; the button's
		/// position anchors the tooltip opened by OnRestrictionsInfoClick.
		/// </summary>
		[Serializable]
		private struct WarningPointDescriptionBlock
		{
			public void Hide()
			{
				_object.SetActive(false);
			}

			public void Show(string text, bool hasInfo)
			{
				_object.SetActive(true);
				_text.text = text;
				_infoText.SetActive(hasInfo);
				_infoButton.SetActive(hasInfo);
			}

			public Vector3 GetTooltipPosition()
			{
				return _infoButtonTransform.position;
			}

			[SerializeField]
			private GameObject _object;

			[SerializeField]
			private Text _text;

			[SerializeField]
			private GameObject _infoText;

			[SerializeField]
			private GameObject _infoButton;

			[SerializeField]
			private Transform _infoButtonTransform;
		}

		[SerializeField]
		private NormalPointDescriptionBlock _normalPointDescriptionBlock;

		[SerializeField]
		private WarningPointDescriptionBlock _warningPointDescriptionBlock;

		[SerializeField]
		private Text _squadsCount;
		#endregion

		private ClanWarPointInfo _currentPoint;

		private ClanWarMapInfo _info;

		private ClanWarMapManager _manager;

		private IList<ClanWarSquadInfo> _squads;

		/// <summary>
		/// Set by OnPlaceUnits and ShowMoveDialog before a squad dialog opens, and read only when
		/// that dialog later calls OnSquadCreated or OnSquadReplaced.
		/// </summary>
		private int _selectedSlot;

		/// <summary>
		/// True from StartEditMessage until OnMessageEditSubmitted; while set, RefreshAdminMessage
		/// leaves the typed text alone.
		/// </summary>
		private bool _editingLeadMessageNow;

		/// <summary>
		/// Created in Init, shared by every carousel item built in Refresh, and cleared in
		/// OnDisable.
		/// </summary>
		private UnitsPool _unitsPool;

		/// <summary>
		/// Holds the most recent yes/no dialog so OnDisable can hide it when the page goes away.
		/// </summary>
		private SimpleDialog _questionDialog;

		public override void Init(ClanWarPointInfo point, ClanWarMapManager manager)
		{
			_manager = manager;
			_currentPoint = point;
			_info = _currentPoint.MapInfo;
			_unitsPool = new UnitsPool();
			// Both message blocks start hidden until RefreshAdminMessage decides which one to
			// show.
			_clanLeadMessageBack.gameObject.SetActive(false);
			_addClanLeadMessageBlock.gameObject.SetActive(false);
		}

		protected void OnDisable()
		{
			if (_unitsPool != null)
			{
				_unitsPool.Clear();
			}
			if (_questionDialog != null)
			{
				_questionDialog.Hide(false);
			}
		}

		/// <summary>
		/// With no message, the edit area appears only while editing and the add block only when
		/// not editing, and neither appears for roles without permission; an existing message is
		/// shown to everyone, but only permitted roles get the edit and delete buttons.
		/// </summary>
		private void RefreshAdminMessage()
		{
			bool value = Main.Instance.Session.ClanManager.GetPlayerRole().CanSendAndEditClanWarMessage;
			if (string.IsNullOrEmpty(_currentPoint.ClanLeadMessage))
			{
				_clanLeadMessageBack.gameObject.SetActive(value && _editingLeadMessageNow);
				_addClanLeadMessageBlock.gameObject.SetActive(value && !_editingLeadMessageNow);
			}
			else
			{
				_clanLeadMessageBack.gameObject.SetActive(true);
				_editMessageButton.gameObject.SetActive(value);
				_deleteMessageButton.gameObject.SetActive(value);
				_addClanLeadMessageBlock.gameObject.SetActive(false);
				// Skipping the copy while editing keeps a refresh from wiping out input that has
				// not been submitted yet.
				if (!_editingLeadMessageNow)
				{
					_clanLeadMessageText.text = _currentPoint.ClanLeadMessage;
				}
			}
		}

		public override void Refresh()
		{
			_squads = _info.GetSquadsInPoint(_currentPoint.Id);
			// For example, 2 squads at a point with MaxSlotsCount 5 gives "2/5".
			_squadsCount.text = _squads.Count + "/" + _currentPoint.MaxSlotsCount;
			IList<IClanWarSquadCarouselItemInfo> list = new List<IClanWarSquadCarouselItemInfo>();
			// extra is true when the local player is among the map participants.
			bool extra = _info.Participants.Any((KeyValuePair<int, Character> item) => item.Key == Game.Id);
			IClanDataFull playerClan = Main.Instance.Session.ClanManager.GetPlayerClan();
			// When the point's squads are dirty, the carousel keeps its old items, but the
			// description and message are still refreshed below.
			if (!_currentPoint.IsSquadsDirty)
			{
				// Builds one item per slot index from 0 to MaxSlotsCount - 1 and fills it with the
				// squad whose SlotIndexId matches that index, if there is one.
				for (int i = 0; i < _currentPoint.MaxSlotsCount; i++)
				{
					ClanWarSquadCarouselItemInfo item = new ClanWarSquadCarouselItemInfo(_info.SquadOnMap, i, _currentPoint.GetMaxUnitsInSquad(), _currentPoint.MaxSlotsCount, _currentPoint.CheckOnlyLocationRestrictions(), false, _info.IsEditedByOtherPlayer, extra, false, _unitsPool, Game.IsOurNormalLocation() && Game.Instance.Location.Heroes.HasHero(), playerClan);
					ClanWarSquadInfo squadInfo = _squads.FirstOrDefault((ClanWarSquadInfo squad) => squad.SlotIndexId == i);
					item.SetCallbacks(OnPlaceUnits, OnMoveUnits, OnRemoveSquad);
					if (squadInfo != null)
					{
						// Units are looked up for the player's own clan; when none are found, the
						// item stays an empty slot.
						ClanWarSquadUnits unitsForCharacter = _currentPoint.GetUnitsForCharacter(playerClan.Id, squadInfo.CharacterId);
						if (unitsForCharacter != null)
						{
							item.SetSquad(unitsForCharacter.Player, new BattleSquad(unitsForCharacter.Squad));
						}
					}
					list.Add(item);
				}
				_carousel.RefreshWithNewData(list, CarouselRefreshStrategy.RememberRectIndex);
			}
			RefreshDescription();
			RefreshAdminMessage();
		}

		/// <summary>
		/// Only asks for confirmation; the squad is removed through the manager only after a yes.
		/// </summary>
		private void OnRemoveSquad()
		{
			_questionDialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			_questionDialog.InitYesNoDialog(Localization.Get("LID.ClanWar.RemoveSquad.Title"), Localization.Get("LID.ClanWar.RemoveSquad.Description"), Localization.Get("LID.ClanWar.RemoveSquad.Ok"), Localization.Get("LID.Cancel"));
			_questionDialog.OnYesNo = OnRemoveSquadConfirm;
		}

		private void OnRemoveSquadConfirm(bool value)
		{
			if (value)
			{
				_manager.RemoveOurSquad();
			}
		}

		public override ClanWarPointDialog.ClanWarPointPageType PageType
		{
			get
			{
				return ClanWarPointDialog.ClanWarPointPageType.Management;
			}
		}

		private void OnMoveUnits(int index)
		{
			ShowMoveDialog(index);
		}

		/// <summary>
		/// If the player's squad already stands at this point, it moves to the new slot at once
		/// with no prompt. Otherwise a yes opens the squad dialog, whose replace callback moves the
		/// squad here from its other point.
		/// </summary>
		private void ShowMoveDialog(int slotIndex)
		{
			_selectedSlot = slotIndex;
			if (IsTheSamePoint())
			{
				_manager.MoveSquad(_currentPoint, slotIndex);
				return;
			}
			_questionDialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			_questionDialog.InitYesNoDialog(Localization.Get("LID.Attention"), Localization.Get("LID.ClanWar.MoveSquadQuestion"), Localization.Get("LID.Yes"), Localization.Get("LID.No"));
			_questionDialog.OnYesNo = delegate(bool value)
			{
				if (value)
				{
					CreateClanWarSquadDialog createClanWarSquadDialog = Main.Instance.GuiManager.ShowDialog<CreateClanWarSquadDialog>();
					createClanWarSquadDialog.Init(OnSquadCreated, OnSquadReplaced, _currentPoint.GetMaxUnitsInSquad(), _info.NeedPayForPlace, _info.SquadOnMap, _currentPoint.GetRestrictions());
				}
				// The question dialog is hidden on either answer.
				_questionDialog.Hide(false);
			};
		}

		private void OnSquadCreated(IList<int> units)
		{
			_manager.PlaceUnits(_currentPoint, _selectedSlot, units);
		}

		/// <summary>
		/// A squad with PointId greater than 0 is moved from its point and slot to the selected
		/// slot here; with no squad, or a PointId of 0 or less, new units are placed instead.
		/// </summary>
		private void OnSquadReplaced(IList<int> units)
		{
			ClanWarSquadInfo squadIfExists = _info.GetSquadIfExists(Game.Id);
			if (squadIfExists != null && squadIfExists.PointId > 0)
			{
				ClanWarPointInfo fromPoint = _info.Points[squadIfExists.PointId];
				_manager.ReplaceSquad(fromPoint, squadIfExists.SlotIndexId, _currentPoint, _selectedSlot, units);
			}
			else
			{
				_manager.PlaceUnits(_currentPoint, _selectedSlot, units);
			}
		}

		/// <summary>
		/// Opens the same squad dialog as the move path, but without the prompt.
		/// </summary>
		private void OnPlaceUnits(int index)
		{
			_selectedSlot = index;
			CreateClanWarSquadDialog createClanWarSquadDialog = Main.Instance.GuiManager.ShowDialog<CreateClanWarSquadDialog>();
			createClanWarSquadDialog.Init(OnSquadCreated, OnSquadReplaced, _currentPoint.GetMaxUnitsInSquad(), _info.NeedPayForPlace, _info.SquadOnMap, _currentPoint.GetRestrictions());
		}

		/// <summary>
		/// Returns false when the session owner has no squad on the map.
		/// </summary>
		private bool IsTheSamePoint()
		{
			ClanWarSquadInfo squadIfExists = _info.GetSquadIfExists(Main.Instance.Session.Owner.Id);
			if (squadIfExists != null)
			{
				return squadIfExists.PointId == _currentPoint.Id;
			}
			return false;
		}

		/// <summary>
		/// The role is checked again here, so the click does nothing for players without
		/// permission.
		/// </summary>
		public void OnAddLeadMessageClicked()
		{
			bool canSendAndEditClanWarMessage = Main.Instance.Session.ClanManager.GetPlayerRole().CanSendAndEditClanWarMessage;
			if (canSendAndEditClanWarMessage)
			{
				_addClanLeadMessageBlock.gameObject.SetActive(false);
				_clanLeadMessageBack.gameObject.SetActive(true);
				StartEditMessage();
			}
		}

		public void OnEditAdminMessageClicked()
		{
			StartEditMessage();
		}

		/// <summary>
		/// The fields are cleared locally and an empty message is sent at once, without waiting for
		/// the server to confirm.
		/// </summary>
		public void OnDeleteAdminMessageClicked()
		{
			_addClanLeadMessageBlock.gameObject.SetActive(true);
			_clanLeadMessageBack.gameObject.SetActive(false);
			_clanLeadMessageText.text = string.Empty;
			ClanWarsCommands.ChangeMessage(_currentPoint.Id, string.Empty, _info.Version);
		}

		public void OnMessageEditSubmitted()
		{
			ClanWarsCommands.ChangeMessage(_currentPoint.Id, _clanLeadMessageText.text, _info.Version);
			// Clearing the flag lets the next RefreshAdminMessage show the text held on the point.
			_editingLeadMessageNow = false;
		}

		/// <summary>
		/// The caret, the selection focus and the EventSystem selection are set so the input field
		/// gets keyboard focus straight away at position 0.
		/// </summary>
		private void StartEditMessage()
		{
			_clanLeadMessageText.interactable = true;
			_clanLeadMessageText.caretPosition = 0;
			_clanLeadMessageText.selectionFocusPosition = 0;
			EventSystem.current.SetSelectedGameObject(_clanLeadMessageText.gameObject, null);
			_editingLeadMessageNow = true;
		}

		/// <summary>
		/// When CheckOnlyLocationRestrictions is true, the normal block shows the modifiers text
		/// under a caption, or, if that text is empty, a header for no squad, squad at this point,
		/// or squad at another point. Otherwise the warning block shows the location restrictions,
		/// with the info button only when modifiers text exists.
		/// </summary>
		private void RefreshDescription()
		{
			string modifiersAndSquadRestrictionsLocalizedText = _currentPoint.GetModifiersAndSquadRestrictionsLocalizedText();
			if (_currentPoint.CheckOnlyLocationRestrictions())
			{
				_warningPointDescriptionBlock.Hide();
				if (!string.IsNullOrEmpty(modifiersAndSquadRestrictionsLocalizedText))
				{
					_normalPointDescriptionBlock.Show(Localization.Get("LID.ClanWar.ClanWarPoint.DescriptionCaption"), modifiersAndSquadRestrictionsLocalizedText);
				}
				else
				{
					string headerText;
					if (!_info.SquadOnMap)
					{
						headerText = Localization.Get("LID.ClanWar.ClanWarPoint.NoSquad");
					}
					else if (_currentPoint.Id == _info.GetPointIdForOurSquad())
					{
						headerText = Localization.Get("LID.ClanWar.ClanWarPoint.SquadAtThisPoint");
					}
					else
					{
						headerText = Localization.Get("LID.ClanWar.ClanWarPoint.SquadAtAnotherPoint");
					}
					_normalPointDescriptionBlock.Show(headerText);
				}
			}
			else
			{
				_normalPointDescriptionBlock.Hide();
				_warningPointDescriptionBlock.Show(_currentPoint.GetLocationRestrictionsText(), !string.IsNullOrEmpty(modifiersAndSquadRestrictionsLocalizedText));
			}
		}

		public void OnRestrictionsInfoClick()
		{
			// The tooltip is anchored at the warning block's info button and repeats the modifiers
			// and squad restrictions text.
			Main.Instance.GuiManager.ShowTooltip<SimpleTooltipWithHeaderVerticalLeftAligned>(GetComponentInParent<GuiBase>(), _warningPointDescriptionBlock.GetTooltipPosition()).Init(Localization.Get("LID.ClanWar.ClanWarPoint.PointInfoHeader"), _currentPoint.GetModifiersAndSquadRestrictionsLocalizedText());
		}
	}
}
