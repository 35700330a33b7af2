/*
 * Describes one clan war squads carousel entry: its item type, game object name, the squad and its
 * owner, unit and slot limits, and flags for placement, restrictions, editing, editor lock,
 * participation and a finished war. The place, move, replace, extract, slot-change and
 * confirm-replace actions each take one int, while cancel, remove and show-replace take none.
 */
using System;
using Sh.ServerInteraction;
using Sh.Units;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
    public interface IClanWarSquadCarouselItemInfo
    {
        ClanWarSquadsCarousel.ClanWarSquadCarouselItemType GetItemType();

        string GetGameObjectName();

        int MaxUnitCount { get; }

        bool SquadWasPlaced { get; }

        /// <summary>
        /// Сам отряд
        /// </summary>
        BattleSquad Squad { get; }

        int SlotIndex { get; }
        Action<int> OnPlaceAction { get; }
        Action<int> OnMoveAction { get; }
        Action<int> OnReplaceAction { get; }
        Action<int> OnExtractAction { get; }

        Character SquadOwner { get; }
        bool RestrictionsPassed { get; }
        bool ForEdit { get; }
        Action<int> ChangeSlotIndex { get; }
        int MaxSlotsCount { get; }

        Action<int> OkReplace { get; }
        Action CancelReplace { get; }
        /// <summary>
        /// These two are settable, unlike the other members, so the replace content flag and its
        /// handler can change after the item is built.
        /// </summary>
        Action OnShowReplaceContent { get; set; }
        bool ShowReplaceContent { get; set; }
        bool LockedByEditor { get; }

        void SetSlotIndex(int value);
        bool CanParticipateInClanWar { get; }
        Action OnRemoveAction { get; }
        bool IsFinishedClanWar { get; }
        UnitsPool GetUnitsPool();
        int GetPower();

        /// <summary>
        /// Проверяет, есть ли вообще героические юниты или какие-то отряды во всех призванных отрядах
        /// </summary>
        bool HasSquad();

        bool ShouldShowEmptyHeroSlots();
        Sh.Clans.IClanData GetClan();
    }
}
