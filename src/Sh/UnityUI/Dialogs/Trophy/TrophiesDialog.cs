/*
 * Runs the trophy room dialog. Init builds one TrophyData per catalog trophy, merges in the
 * player's progress, drops locked super-hidden trophies, sorts the rest into the carousel and
 * hooks click and drag events on trophies and slots. UpdateView copies the TrophyManager's
 * pedestals into the slots, the IsOnPedestal flags and the 3D renderer, and reruns on each
 * PedestalChanged while the dialog is enabled. A trophy is placed by dragging it onto a slot, or
 * through TrySetTrophyToPlacement, which enters editor mode until a slot is clicked or
 * OnEditorBackClick runs.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Audio;
using Sh.Rooms;
using static Sh.Settings.Room.Types;
using Sh.Trophy;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Tutorial;
using Sh.ServerInteraction.Commands;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Sh.UnityUI.Dialogs.Trophy
{
	public class TrophiesDialog : BaseDialog
    {
		#region Fields

		[SerializeField]
		private BlurredBackground _blurredBackground;
		[SerializeField]
		private TrophySlot[] _slots;
        [SerializeField]
        private TrophiesCarousel _carousel;
        [SerializeField]
        private GameObject _selectedTrophyPanel;
        [SerializeField]
        private TrophiesCarouselItem _selectedTrophy;
        [SerializeField]
        private Text _infoText;
        [SerializeField]
        private TrophyUIModelRenderer _trophyRenderer;
        [SerializeField]
        private DragItemBase _dragItemBase;

        /// <summary>
        /// True while one trophy is chosen for placement. In that mode the selected panel replaces
        /// the carousel, and a slot click places that trophy.
        /// </summary>
        private bool _isInEditor;
		private List<TrophyData> _trophiesDataList;

		#endregion

		#region Public Methods

		public void Init()
		{
			_dragItemBase.SetDropAction(DropTrophyInSlot);
			_isInEditor = false;
            _carousel.gameObject.SetActive(!_isInEditor);
            _selectedTrophyPanel.SetActive(_isInEditor);
            RoomBase trophyRoom = Game.Instance.Location.Rooms.GetRoomByType(Type.TROPHY_ROOM);
			_blurredBackground.CenterOnRoom(trophyRoom);

			var trophies = DataHelper.Trophy.GetAllTrophies();
			List<PlayerTrophy> playerTrophies = Game.Instance.Location.TrophyManager.GetTrophies();
			_trophiesDataList = new List<TrophyData>();
			foreach (var data in trophies)
			{
				// playerTrophy is null when the player has no record for this trophy; TrophyData
				// receives it as is.
				PlayerTrophy playerTrophy = playerTrophies.FirstOrDefault(t => t.Id == data.Id);
				var trophyData = new TrophyData(data, playerTrophy);
				// Skipped trophies get no handlers and never appear in the carousel.
				if (trophyData.State == TrophyData.TrophyDataState.Locked && data.Visibility == Settings.Trophy.Types.VisibilityState.SUPER_HIDDEN)
				{
					continue;
				}
				trophyData.OnClick += TrophyItemClickHandler;
				trophyData.OnBeginDrag += EnableSlotsTrouble;
				trophyData.OnEndDrag += DisableSlotsTrouble;
				_trophiesDataList.Add(trophyData);
			}

			foreach (var slot in _slots)
			{
				slot.OnClickBySlot += OnTrophySlotClick;
				slot.SetDropAction(DropTrophyInSlot);
			}

			// Sorting uses TrophyData's default comparison and runs before the carousel is built,
			// so the carousel receives the final order.
			_trophiesDataList.Sort();
			_carousel.Init(_trophiesDataList);
			UpdateView();
			
			// The claim request is sent only when new trophies exist, but the new flag is reset in
			// every case.
			if (Game.Instance.Location.TrophyManager.HasNewTrophies())
			{
				TrophiesCommand.SendClaimAllTrophiesRequest();
			}
			Game.Instance.Location.TrophyManager.ResetNewTrophies();
		}
        
        /// <summary>
        /// Enters editor mode with data shown in the selected panel. It animates every slot except
        /// one that already holds this trophy.
        /// </summary>
        public void TrySetTrophyToPlacement(TrophyData data)
        {
            _isInEditor = true;
            _carousel.gameObject.SetActive(!_isInEditor);
            _selectedTrophyPanel.SetActive(_isInEditor);
            _selectedTrophy.Init(data);
            _selectedTrophy.Selected = true;
            EnableSlotsTrouble(data);
        }

        public void ShowTrophyInfo(TrophyData data)
        {
            var tooltip = Main.Instance.GuiManager.ShowDialog<TrophyInfoDialog>();
            tooltip.Init(data, true,this);
        }

        public void OnEditorBackClick()
        {
            
            _isInEditor = false;
            _carousel.gameObject.SetActive(!_isInEditor);
            _carousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
            _selectedTrophyPanel.SetActive(_isInEditor);
            DisableSlotsTrouble(_selectedTrophy.Data);
        }

		#endregion

		#region Private Methods

		private void OnEnable()
		{
			if (Game.Instance != null)
			{
				Game.Instance.Location.TrophyManager.PedestalChanged += UpdateView;
			}
		}

		private void OnDisable()
		{
			if (Game.Instance != null)
			{
				Game.Instance.Location.TrophyManager.PedestalChanged -= UpdateView;
			}
		}

		private void UpdateView()
		{
			// Flags are cleared first so a trophy taken off a pedestal loses its mark. Only
			// trophies found on a slot below get the flag set again.
			foreach (var trophyData in _trophiesDataList)
			{
				trophyData.IsOnPedestal = false;
			}

			var pedestals = Game.Instance.Location.TrophyManager.Pedestals;
			Dictionary<int, string> placements = new Dictionary<int, string>();

			// The hint text shows only while no pedestal holds a trophy.
			_infoText.gameObject.SetActive(pedestals.All(p=>!p.Value.TrophyId.HasValue));
			foreach (var slot in _slots)
			{
				TrophyPedestal pedestal = pedestals[slot.SlotId];

				// A slot is shown empty when its pedestal has no trophy, when the id is unknown to
				// the catalog, or when the trophy is not in this dialog's list.
				if (!pedestal.TrophyId.HasValue || !DataHelper.Trophy.TrophyExists(pedestal.TrophyId.Value))
				{
					slot.Init(pedestal);
					continue;
				}

				TrophyData foundTrophy = _trophiesDataList.FirstOrDefault(t => t.Id == pedestal.TrophyId.Value);

				if (foundTrophy == null)
				{
					slot.Init(pedestal);
					continue;
				}

				slot.Init(pedestal, foundTrophy);

				foundTrophy.IsOnPedestal = true;
				// placements maps slot id to model name; for example, a trophy on slot 2 adds key
				// 2 with its ModelName. Empty slots add nothing, so the renderer only gets
				// occupied slots.
				placements[slot.SlotId] = foundTrophy.ModelName;
			}
			_trophyRenderer.RenderForRoom(placements);
		}

		private void TrophyItemClickHandler(TrophiesCarouselItem trophyItem)
		{
            // Ignored during a carousel drag, so scrolling does not open a tooltip.
            if (_carousel.IsDragging())
                return;

			Main.Instance.Audio.PlaySound(SoundIds.Click);
            // Unlocked and new trophies get a tooltip and stay selected until the callback passed
            // to the tooltip clears the selection. Locked trophies open the info dialog instead.
            if (trophyItem.Data.State != TrophyData.TrophyDataState.Locked)
            {
                var tooltip = Main.Instance.GuiManager.ShowTooltip<TrophyInfoTooltip>(this, trophyItem.transform.position);
                tooltip.Init(trophyItem.Data, this, () =>
                {
                    trophyItem.Selected = false;
                });
                trophyItem.Selected = true;
            }
			else
			{
                ShowTrophyInfo(trophyItem.Data);
            }
		}

		private void EnableSlotsTrouble(TrophyData data)
		{
			foreach (var slot in _slots)
			{
				if (slot.TrophyId == data.Id)
				{
					continue;
				}
				slot.SetTroubledAnimation(true);
			}
		}

		/// <summary>
		/// Turns the animation off on all slots, whichever trophy was dragged.
		/// </summary>
		private void DisableSlotsTrouble(TrophyData data)
		{
			foreach (var slot in _slots)
			{
				slot.SetTroubledAnimation(false);
			}
		}

		/// <summary>
		/// Three cases in order. A locked slot shows the placement tooltip. Outside editor mode, a
		/// filled slot opens its trophy's info and an empty slot shows a hint message. In editor
		/// mode, the selected trophy is placed on the slot and editor mode ends.
		/// </summary>
		private void OnTrophySlotClick(TrophySlot trophySlot)
		{
			if (!trophySlot.IsUnlock)
			{
				Main.Instance.Audio.PlaySound(SoundIds.Click);
				var tooltip = Main.Instance.GuiManager.ShowTooltip<TrophyPlacementTooltip>(this, trophySlot.transform.position);
				tooltip.Init(trophySlot.SlotId);
				return;
            }
            if (!_isInEditor)
            {
                if (!trophySlot.IsEmpty)
                {
                    foreach (var _trophy in _trophiesDataList)
                    {
                        if (_trophy.Id == trophySlot.TrophyId)
                        {
							Main.Instance.Audio.PlaySound(SoundIds.Click);
							ShowTrophyInfo(_trophy);
                            break;
                        }
                    }
                }
                else
                {
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Trophy.TrophiesDialog.Info"));
				}
                return;
            }
            Main.Instance.Audio.PlaySound(SoundIds.Click);
            Game.Instance.Location.TrophyManager.UpdateTrophyOnPedestal(trophySlot.SlotId, _selectedTrophy.Data.Id);
            _isInEditor = false;
            _carousel.gameObject.SetActive(!_isInEditor);
            _carousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
            _selectedTrophyPanel.SetActive(_isInEditor);
            trophySlot.PlaySelectedAnimation();
            DisableSlotsTrouble(_selectedTrophy.Data);
        }

		/// <summary>
		/// Drop handler shared by the dialog's own drag target and every slot; returning true
		/// accepts the drop. Dropping a placed trophy on the dialog's target or on another trophy
		/// item removes it from its pedestal. Otherwise the target must be an unlocked TrophySlot.
		/// </summary>
		private bool DropTrophyInSlot(DragItemBase dragTrophy, DragItemBase itemBase)
        {
	        TrophiesDraggbleItem dropTrophy = dragTrophy as TrophiesDraggbleItem;
	        if (dropTrophy == null)
	        {
		        return false;
	        }

	        if (itemBase == _dragItemBase || itemBase is TrophiesDraggbleItem)
	        {
		        if (dropTrophy.Data.IsOnPedestal)
		        {
			        Game.Instance.Location.TrophyManager.RemoveTrophyFromPedestal(dropTrophy.Data.Id);
			        return true;
		        }
	        }

			TrophySlot slot = itemBase as TrophySlot;
	        if (slot == null)
	        {
		        return false;
	        }
	        if (!slot.IsUnlock)
	        {
		        var tooltip = Main.Instance.GuiManager.ShowTooltip<TrophyPlacementTooltip>(this, slot.transform.position);
		        tooltip.Init(slot.SlotId);
		        return false;
	        }

	        slot.PlaySelectedAnimation();
	        DisableSlotsTrouble(_selectedTrophy.Data);



			Main.Instance.Audio.PlaySound(SoundIds.Click);
			// When a placed trophy lands on an occupied slot, the two trophies swap. With A on
			// slot 1 and B on slot 3, dropping A on slot 3 puts A on 3 and then B on 1. B's id is
			// captured before either update. If no slot currently holds A, only the target slot is
			// set.
			if (dropTrophy.Data.IsOnPedestal && !slot.IsEmpty)
	        {
		        TrophySlot oldSlot = _slots.FirstOrDefault(s => s.TrophyId == dropTrophy.Data.Id);
		        if (oldSlot != null)
		        {
			        int oldId = oldSlot.SlotId;
			        int newTrophy = slot.TrophyId;
			        Game.Instance.Location.TrophyManager.UpdateTrophyOnPedestal(slot.SlotId, dropTrophy.Data.Id);
			        Game.Instance.Location.TrophyManager.UpdateTrophyOnPedestal(oldId, newTrophy);
		        }
		        else
		        {
			        Game.Instance.Location.TrophyManager.UpdateTrophyOnPedestal(slot.SlotId, dropTrophy.Data.Id);
                }
	        }
	        else
	        {
		        Game.Instance.Location.TrophyManager.UpdateTrophyOnPedestal(slot.SlotId, dropTrophy.Data.Id);
	        }

	        // Leaves editor mode the same way a slot click does, so a drop also ends a placement
	        // started by TrySetTrophyToPlacement.
	        _isInEditor = false;
	        _carousel.gameObject.SetActive(!_isInEditor);
	        _carousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
	        _selectedTrophyPanel.SetActive(_isInEditor);
	        
			return true;
        }

		/// <summary>
		/// The dialog uses a transparent background, closes chat, and ignores clicks outside it.
		/// </summary>
		public override DialogBackgroundType GetShadowBackgroundType()
		{
			return DialogBackgroundType.Transparent;
		}

		public override bool ShouldCloseChat()
		{
			return true;
		}

		public override bool ShouldBeClosedByClickOutside()
		{
			return false;
		}

		#endregion
	}
}
