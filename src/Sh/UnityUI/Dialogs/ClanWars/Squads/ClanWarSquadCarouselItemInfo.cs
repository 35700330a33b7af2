/*
 * Holds the data for one squad slot in the clan-war squads carousel. The constructor fixes the
 * flags and limits, while SetSquad, SetCallbacks and SetEditCallbacks fill in the squad and its
 * handlers later. GetItemType derives the view type from those values, and setting
 * ShowReplaceContent notifies subscribers through OnShowReplaceContent.
 */
using System;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.Units;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
	public class ClanWarSquadCarouselItemInfo : IClanWarSquadCarouselItemInfo
	{
		private bool _showReplaceContent;
		private readonly UnitsPool _unitsPool;
		private readonly bool _shouldShowEmptyHeroSlots;
		private readonly IClanData _clan;

		public ClanWarSquadCarouselItemInfo(bool squadWasPlaced, 
			int slotIndex,
			int maxUnitsCount,
			int maxSlotsCount, bool restrictionsPassed, 
			bool forEdit, 
			bool lockedByEditor, 
			bool canParticipate, 
			bool isFinishedClanWar, 
			UnitsPool unitsPool, 
			bool  shouldShowEmptyHeroSlots,
			IClanData clan)
		{
			SquadWasPlaced = squadWasPlaced;
			SlotIndex = slotIndex;
			MaxUnitCount = maxUnitsCount;
			RestrictionsPassed = restrictionsPassed;
			ForEdit = forEdit;
			MaxSlotsCount = maxSlotsCount;
			LockedByEditor = lockedByEditor;
			CanParticipateInClanWar = canParticipate;
			IsFinishedClanWar = isFinishedClanWar;
			_unitsPool = unitsPool;
			_shouldShowEmptyHeroSlots = shouldShowEmptyHeroSlots;
			_clan = clan;
		}

		public BattleSquad Squad { get; private set; }
		public int SlotIndex { get; private set; }
		public Action<int> OnPlaceAction { get; private set; }
		public Action<int> OnMoveAction { get; private set; }
		public Action<int> OnReplaceAction { get; private set; }
		public Action<int> OnExtractAction { get; private set; }
		public Character SquadOwner { get; private set; }
		public bool RestrictionsPassed { get; private set; }
		public bool ForEdit { get; private set; }
		public Action<int> ChangeSlotIndex { get; private set; }
		public int MaxSlotsCount { get; private set; }
		public Action<int> OkReplace { get; private set; }
		public Action CancelReplace { get; private set; }
		/// <summary>
		/// The setter is public so carousel items can subscribe and unsubscribe.
		/// </summary>
		public Action OnShowReplaceContent { get; set; }
		public bool CanParticipateInClanWar { get; private set; }
		public Action OnRemoveAction { get; private set; }
		public bool IsFinishedClanWar { get; private set; }
		/// <summary>
		/// Every assignment raises the event, even when the value is unchanged.
		/// </summary>
		public bool ShowReplaceContent
		{
			get => _showReplaceContent;
			set
			{
				_showReplaceContent = value;
				OnShowReplaceContent?.Invoke();
			}
		}

		public bool LockedByEditor { get; private set; }

		public UnitsPool GetUnitsPool()
		{
			return _unitsPool;
		}

		/// <summary>
		/// Squad is dereferenced here, so check HasSquad first when a slot may be empty.
		/// </summary>
		public int GetPower()
		{
			return Squad.GetPower();
		}
		
		public bool HasSquad()
		{
			return Squad != null;
		}

		public bool ShouldShowEmptyHeroSlots()
		{
			return _shouldShowEmptyHeroSlots;
		}

		public IClanData GetClan()
		{
			return _clan;
		}
		
		public void SetSquad(Character participant, BattleSquad squad)
		{
			SquadOwner = participant;
			Squad = squad;
		}

		/// <summary>
		/// Place, move and remove are replaced together, so a null argument clears an earlier
		/// handler.
		/// </summary>
		public void SetCallbacks(Action<int> onPlace, Action<int> onMove, Action onRemove)
		{
			OnPlaceAction = onPlace;
			OnMoveAction = onMove;
			OnRemoveAction = onRemove;
		}
		
		/// <summary>
		/// A slot without a squad is Empty regardless of ForEdit. Otherwise ForEdit chooses
		/// Editable over Filled.
		/// </summary>
		public ClanWarSquadsCarousel.ClanWarSquadCarouselItemType GetItemType()
		{
			if (Squad == null)
			{
				return ClanWarSquadsCarousel.ClanWarSquadCarouselItemType.Empty;
			}
			return ForEdit ?  ClanWarSquadsCarousel.ClanWarSquadCarouselItemType.Editable :  ClanWarSquadsCarousel.ClanWarSquadCarouselItemType.Filled;
		}

		public string GetGameObjectName()
		{
			// For example, SlotIndex 3 gives "ClanWarSquadSlot_3".
			return "ClanWarSquadSlot_" + SlotIndex;
		}

		public int MaxUnitCount { get; private set; }
		public bool SquadWasPlaced { get; private set; }

		/// <summary>
		/// These five handlers serve edit mode. The tooltip uses extract and replace, and the
		/// replace overlay is the one that receives Data.
		/// </summary>
		public void SetEditCallbacks(Action<int> onReplaceSquads, Action<int> onExtractSquad, 
			Action<int> onChangeSlotIndex, Action<int> onOkReplace, Action onCancelReplace)
		{
			OnReplaceAction = onReplaceSquads;
			OnExtractAction = onExtractSquad;
			ChangeSlotIndex = onChangeSlotIndex;
			OkReplace = onOkReplace;
			CancelReplace = onCancelReplace;
		}

		/// <summary>
		/// A carousel item picks up the new index in its object name only on its next Init.
		/// </summary>
		public void SetSlotIndex(int value)
		{
			SlotIndex = value;
		}
	}
}
