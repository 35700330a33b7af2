/*
 * Builds the crusade squad page where produced spells are dragged from a bottom carousel of
 * spell-factory stacks into a fixed number of top slots. InitializeTop creates the empty top
 * slots, and InitializeBottom reads the spell factory and fills the bottom list. Every drop,
 * removal or auto-fill changes the shared _topItems list and then calls Refresh. Refresh rewrites
 * the capacity label and recomputes each bottom stack's remaining count from what the top slots
 * hold. PutDataIntoRequest later sends the ids of the filled slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms.SpellFactory;
using Sh.Settings;
using Sh.UnityUI.BattleInfo;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    public class CrusadeSpellsPage : CreateCrusadeSquadPage
    {
        [SerializeField]
        private CrusadeSpellsCarousel _topCarousel = null;

        [SerializeField]
        private Text _capacityValue = null;

        [SerializeField]
        private CrusadeSpellManagementCarousel _bottomCarousel = null;

        [SerializeField]
        private RectTransform _bottomBack = null;

        [SerializeField]
        private RectTransform _emptyLabelBack = null;

        /// <summary>
        /// One entry per squad spell slot, created by InitializeTop; an entry with a null Spell is
        /// an empty slot.
        /// </summary>
        private List<CrusadeSpellsCarouselItemData> _topItems;

        /// <summary>
        /// Bottom stacks plus blank padding; stays null when nothing was filled, which Refresh
        /// checks.
        /// </summary>
        private List<CrusadeSpellManagementCarouselItemData> _bottomItems;
        /// <summary>
        /// Minimum number of bottom entries, so the bottom carousel shows a full row even with few
        /// produced stacks.
        /// </summary>
        private const int MAX_ITEM_COUNT_IN_VIEW_PORT = 5;

        /// <summary>
        /// The list counts as filled when every slot holds a spell or every produced spell is
        /// placed. For example, with a limit of 6 and produced stacks of 2 and 1, three filled
        /// slots are enough. Without a spell factory the check passes.
        /// </summary>
        public override bool SelectedListFilled()
        {
            if (GetFactory == null)
                return true;

            int topCount = (_topItems == null) ? 0 : (_topItems.FindAll(item => item.Spell != null)).Count;

            int producedItemsCount = GetFactory.GetSpellFactory().GetAllProducedSpells().Sum(item => item.Count);

            return topCount == MaxSpellsCount || topCount == producedItemsCount;
        }

        /// <summary>
        /// Answering no switches the squad dialog to the spells tab. Answering yes records this
        /// page as checked and retries the start with the updated list.
        /// </summary>
        public override void ShowNotFilledWarning(IList<PageType> checkedTypes, Action<IList<PageType>> tryStartCrusade)
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<IncompleteSquadDialog>();
            dialog.InitSpells
            (
                Localization.Get("LID.Attention"),
                Localization.Get("LID.Crusade.CreateSquadDialog.AddProducedSpells"),
                Localization.Get("LID.Window.AddSpell.CancelButton"),
                Localization.Get("LID.Window.AddSpell.Ok")
            );

            dialog.OnYesNo = value =>
            {
                if (!value)
                {
                    Main.Instance.GuiManager.TryPerformActionOnActiveDialog<CreateCrusadeSquadDialog>(d => d.ChangeBattleTab(BattleInfoTab.BattleTab.SpellsAndDefence));
                    return;
                }

                checkedTypes.Add(GetPageType());
                tryStartCrusade(checkedTypes);
            };
        }

        /// <summary>
        /// Each empty slot gets DropOnTopItem as its drop handler.
        /// </summary>
        protected override void InitializeTop()
        {
            if (_initialized)
                return;

            _topItems = new List<CrusadeSpellsCarouselItemData>();

            for (int i = 0; i < MaxSpellsCount; i++)
            {
                _topItems.Add(new CrusadeSpellsCarouselItemData(DropOnTopItem));
            }

            _topCarousel.Init(_topItems);
        }

        /// <summary>
        /// The empty label is shown exactly when the bottom list is hidden, either because there is
        /// no spell factory or because it has produced nothing.
        /// </summary>
        protected override void InitializeBottom()
        {
            var factory = GetFactory;

            bool fillBottom = factory != null;
            if (factory == null)
            {
                _bottomBack.gameObject.SetActive(false);
            }
            else
            {
                var spells = factory.GetSpellFactory();
                fillBottom = spells != null && spells.GetAllProducedSpells().Count > 0;
                _bottomBack.gameObject.SetActive(fillBottom);
                if (fillBottom)
                {
                    FillBottom(spells);
                }
            }

            _emptyLabelBack.gameObject.SetActive(!fillBottom);

            Refresh();
        }

        /// <summary>
        /// The first spell-factory room, or null when the location has none; it is looked up again
        /// on every use.
        /// </summary>
        private static Rooms.RoomBase GetFactory =>
            Game.Instance.Location.Rooms.Find(item => item.Room.Type == Room.Types.Type.SPELL_FACTORY);

        /// <summary>
        /// Grade and count come from the factory. With 3 produced stacks, 2 blank entries are added
        /// to reach 5.
        /// </summary>
        private void FillBottom(SpellFactoryRoom room)
        {
            _bottomItems = new List<CrusadeSpellManagementCarouselItemData>();
            foreach (var spell in room.GetAllProducedSpells())
            {
                var data = DataHelper.Spells.GetSpell(spell.SpellId);
                _bottomItems.Add(new CrusadeSpellManagementCarouselItemData(data, DropOnOtherItem, room.GetSpellGrade(data), spell.Count));
            }

            if (_bottomItems.Count < MAX_ITEM_COUNT_IN_VIEW_PORT)
            {
                int toAdd = MAX_ITEM_COUNT_IN_VIEW_PORT - _bottomItems.Count;
                for (int i = 0; i < toAdd; i++)
                    _bottomItems.Add(new CrusadeSpellManagementCarouselItemData());
            }

            _bottomCarousel.RefreshWithNewData(_bottomItems, CarouselRefreshStrategy.RememberRectIndex);
        }

        /// <summary>
        /// Only drags from a bottom stack are accepted; true means the spell went into the slot
        /// under the cursor.
        /// </summary>
        private bool DropOnTopItem(DragItemBase dragged, DragItemBase interacted)
        {
            var draggedComponent = dragged.GetComponentInParent<CrusadeSpellManagementCarouselItem>();
            if (draggedComponent == null)
                return false;

            var draggedSlot = draggedComponent.Data;

            var interactedComponent = interacted.GetComponentInParent<CrusadeSpellsCarouselItem>();
            if (draggedSlot == null || interactedComponent == null || interactedComponent.Data == null)
                return false;

            // A stack of more than one dropped on an empty slot while two or more slots are free
            // asks how many to place, offering at most the smaller of the stack size and the free
            // slots.
            if (draggedSlot.Count > 1 && interactedComponent.Data.Spell == null)
            {
                int freeSlotsCount = MaxSpellsCount - _topItems.Count(i => i.Spell != null);

                if (freeSlotsCount > 1)
                {
                    Main.Instance.GuiManager.ShowDialog<DragMultipleSpellsDialog>().Init(draggedSlot.Spell, draggedSlot.Count, Math.Min(draggedSlot.Count, freeSlotsCount), count =>
                    {
                        // Fills empty slots in list order, not from the slot under the cursor;
                        // count - toDrop is how many were actually placed.
                        int toDrop = count;
                        foreach (var item in _topItems)
                        {
                            if (item.Spell != null)
                                continue;

                            item.SetSpell(draggedSlot.Spell, draggedSlot.Grade);
                            toDrop -= 1;
                            if (toDrop == 0)
                                break;
                        }

                        draggedSlot.UpdateCount(draggedSlot.Count - (count - toDrop));
                        Refresh();
                    });

                    // Placement happens in the dialog callback, so this drop itself reports
                    // failure.
                    return false;
                }
            }

            // A single placement is refused once the top slots hold as many of this spell as the
            // factory produced.
            if (SpellAlreadyPlaced(draggedSlot.Spell))
                return false;

            var grade = GetFactory.GetSpellFactory().GetSpellGrade(draggedSlot.Spell);
            interactedComponent.Data.SetSpell(draggedSlot.Spell, grade);
            Refresh();

            return true;
        }

        /// <summary>
        /// Empties the dragged top slot; its spell goes back into the bottom count on Refresh.
        /// </summary>
        private bool DropOnOtherItem(DragItemBase dragged, DragItemBase interacted)
        {
            var draggedComponent = dragged.GetComponentInParent<CrusadeSpellsCarouselItem>();
            if (draggedComponent == null)
                return false;

            draggedComponent.Data.SetSpell(null, 0);
            Refresh();

            return true;
        }

        /// <summary>
        /// A spell with no produced stack is logged and treated as not placed.
        /// </summary>
        private bool SpellAlreadyPlaced(Spell spell)
        {
            var factory = GetFactory;
            if (factory != null)
            {
                var spells = factory.GetSpellFactory();
                var readyStack = spells.GetAllProducedSpells().FirstOrDefault(item => item.SpellId == spell.Id);
                if (readyStack == null)
                {
                    Logger.Error($"can't find spell with id {spell.Id}in ready list");
                    return false;
                }

                int alreadyExistCount = _topItems.FindAll(item => item.Spell != null && item.Spell.Id == spell.Id).Count;
                return alreadyExistCount >= readyStack.Count;
            }

            return false;
        }

        /// <summary>
        /// Spell ids go out in slot order, one per filled slot, so a spell placed twice appears
        /// twice.
        /// </summary>
        public override void PutDataIntoRequest(CreateCrusadeSquadBuilder builder)
        {
            if (_topItems != null)
            {
                var spells = _topItems.FindAll(item => item.Spell != null).Select(spell => spell.Spell.Id).ToList();
                builder.SetSpells(spells);
            }

        }

        /// <summary>
        /// Replaces the whole selection: all slots are cleared, then filled in the order of the
        /// produced stacks, each stack giving up to its count. For example, stacks A×2 and B×5 with
        /// 4 slots give A, A, B, B.
        /// </summary>
        public void OnAutoFillButtonClicked()
        {
            var factory = GetFactory;
            if (factory == null)
                return;

            var spells = factory.GetSpellFactory();

            _topItems.ForEach(item => item.SetSpell(null, 0));

            var produced = spells.GetAllProducedSpells();
            int index = 0;

            if (produced.Count == 0)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Crusade.CreateSquadDialog.EmptySpells.Label"));
                return;
            }

            foreach (var spell in produced)
            {
                int count = spell.Count;
                Spell data = DataHelper.Spells.GetSpell(spell.SpellId);

                while (count > 0)
                {
                    if (index > MaxSpellsCount - 1)
                        break;

                    var item = _topItems[index];
                    item.SetSpell(data, spells.GetSpellGrade(data));
                    count--;
                    index++;
                }

                if (index > MaxSpellsCount)
                    break;
            }

            Refresh();
        }

        private int MaxSpellsCount => DataHelper.Crusade.MaxSpellsCount;

        /// <summary>
        /// Spells are optional for the squad, so no minimum count applies.
        /// </summary>
        public override bool MinCountPlaced => true;

        public override int MinCountForSquad => 0;

        /// <summary>
        /// A top spell dropped outside any accepting target is removed from its slot.
        /// </summary>
        protected override Func<DragItemBase, DragItemBase, bool> GetDropFailAction()
        {
            return DropOnOtherItem;
        }

        /// <summary>
        /// Bottom counts are derived here rather than decremented in place: a stack with MaxCount 4
        /// and one copy in the top slots shows 3.
        /// </summary>
        private void Refresh()
        {
            _capacityValue.text = $"{_topItems.FindAll(item => item.Spell != null).Count}/{MaxSpellsCount}";

            _topCarousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);

            if (_bottomItems != null)
            {
                foreach (var item in _bottomItems)
                {
                    if (item.Spell == null)
                        continue;

                    int alreadyCount = _topItems.Count(i => i.Spell != null && i.Spell.Id == item.Spell.Id);
                    item.UpdateCount(item.MaxCount - alreadyCount);
                }

                _bottomCarousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
            }
        }
    }
}
