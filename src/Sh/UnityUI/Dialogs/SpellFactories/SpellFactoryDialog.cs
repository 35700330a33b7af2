/*
 * Drives the spell factory screen for one room: battle slots, a build panel, a use panel, the
 * ready and queue lists, and a used/max counter. Init subscribes to the room's change events, and
 * each event redraws only the blocks that depend on it. Every click and drag from the blocks goes
 * through one wrapper that forwards it to the current State object, so the same input acts
 * differently in default, build, use-from-ready and replace-slot mode. SetState exits the old
 * state before entering the new one. Some states hook pointer events on the dialog so a tap
 * outside buttons and slots returns to default.
 */
using Facebook.Unity;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.Rooms.SpellFactory;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public class SpellFactoryDialog : BaseDialog
    {
        /// <summary>
        /// The left and right sign images share one sprite, loaded in Awake and unloaded in
        /// OnDestroy.
        /// </summary>
        [SerializeField]
        private Image _signLeftPart;
        [SerializeField]
        private Image _signRightPart;

        [SerializeField]
        private SpellFactoryUISlotsBlock _slotsBlock;

        [SerializeField]
        private SpellFactoryUIBuildBlock _buildBlock;

        [SerializeField]
        private SpellFactoryUIUseBlock _useBlock;

        [SerializeField]
        private SpellFactoryUIReadyAndQueueBlock _readyAndQueueBlock;

        [SerializeField]
        private Text _counter;

        [SerializeField]
        private RectTransform _mainPanel;

        /// <summary>
        /// Set by Init and nulled by ClearRoomReferences; event handlers and states read it, so
        /// they rely on Init having run.
        /// </summary>
        private SpellFactoryRoom _room;
        /// <summary>
        /// Created in each Init and handed to every block; it looks up the dialog's current state
        /// on every call, so blocks need no re-init when the state changes.
        /// </summary>
        private ISpellFactoryUISlotHandler _slotHandler;
        /// <summary>
        /// Null until the first SetState inside Init.
        /// </summary>
        private State _currentState;
        /// <summary>
        /// Kept only so OnDestroy can unload the same sprite it loaded.
        /// </summary>
        private Sprite _signSprite;

        protected void Awake()
        {
            // Resource bars are attached to this dialog's transform; diamonds move to the first
            // grid and the grid is shifted 20 units left on X.
            FullScreenResources fsResources = Main.Instance.AddResourceProgressBarsTo(transform, Game.Instance.Location.OurResources, ShouldHaveHorizontalScreenSafeFields());
            fsResources.MoveDiamondsToFirstGrid();
            fsResources.SetGridAnchoredPositionX(-20f);

            // The helper both loads the sprite and assigns it to the left image; the right image
            // reuses the returned sprite rather than loading a second copy.
            _signSprite = UIUtils.LoadSpriteFromResourcesAndAssignToImage("Gui/SpellFactories/sign", _signLeftPart);
            _signRightPart.sprite = _signSprite;
        }

        protected void OnDestroy()
        {
            // Unsubscribing here stops the room from keeping handlers that point into a destroyed
            // dialog.
            ClearRoomReferences();
            UI.UIUtils.UnloadResourcesSprite(_signSprite);
        }

        private void OnEnable()
        {
            // Subscribed only while enabled; a premium change triggers Refresh, which reads _room
            // and so expects Init to have been called.
            Main.Instance.Session.PremiumState.PremiumChanged += Refresh;
        }

        private void OnDisable()
        {
            Main.Instance.Session.PremiumState.PremiumChanged -= Refresh;
        }

        public void Init(SpellFactoryRoom room)
        {
            // Init may be called again with another room; dropping the old subscriptions first
            // keeps handlers from firing twice or for the previous room.
            ClearRoomReferences();

            _slotHandler = new SlotHandlerWrapper(this);
            // All three blocks start hidden, and the SetState call below shows the ones default
            // mode needs.
            _useBlock.Hide();
            _buildBlock.Hide();
            _slotsBlock.Hide();
            // Use and build blocks get a callback back to default mode, while the slots block gets
            // the entry into build mode.
            _useBlock.Init(SetState<StateDefault>);
            _slotsBlock.Init(SetState<StateBuild>, _slotHandler);
            _buildBlock.Init(SetState<StateDefault>, _slotHandler);
            _readyAndQueueBlock.Init(_slotHandler);
            // _room must be set before SetState, because states read it through Room;
            // OnArticleChanged then does the first full redraw.
            _room = room;
            _room.ArticleChanged += OnArticleChanged;
            _room.BattleSlotChanged += OnBattleSlotsChanged;
            _room.QueueChanged += OnQueueChanged;
            _room.ReadySpellsChanged += OnReadySpellsChanged;
            SetState<StateDefault>();
            OnArticleChanged();
        }

        private void Refresh()
        {
            OnArticleChanged();
            OnReadySpellsChanged();
        }

        private void ClearRoomReferences()
        {
            if (_room != null)
            {
                _room.ArticleChanged -= OnArticleChanged;
                _room.BattleSlotChanged -= OnBattleSlotsChanged;
                _room.QueueChanged -= OnQueueChanged;
                _room.ReadySpellsChanged -= OnReadySpellsChanged;
                _room = null;
            }
        }

        /// <summary>
        /// A fresh state object on every switch, so per-state fields such as the pointer flag
        /// always start cleared.
        /// </summary>
        private void SetState<T>() where T: State, new()
        {
            SetState(new T());
        }
        /// <summary>
        /// The old state's OnExit runs first, so it can undo its panel changes and pointer triggers
        /// before the new state applies its own. Init precedes OnEnter because OnEnter uses
        /// _dialog.
        /// </summary>
        private void SetState(State state)
        {
            if(_currentState != null)
            {
                _currentState.OnExit();
            }

            _currentState = state;
            _currentState.Init(this);
            _currentState.OnEnter();
        }

        /// <summary>
        /// An article change can affect every room-backed view, so it redraws the counter, slots,
        /// build block, and both ready and queue lists.
        /// </summary>
        private void OnArticleChanged()
        {
            RefreshCounter();
            _slotsBlock.RefreshSlots(_room);
            _buildBlock.Refresh(_room);
            _readyAndQueueBlock.RefreshReady(_room);
            _readyAndQueueBlock.RefreshQueue(_room);
        }

        private void OnReadySpellsChanged()
        {
            RefreshCounter();
            _readyAndQueueBlock.RefreshReady(_room);
        }

        /// <summary>
        /// The queue is always redrawn, but the new-item animation plays only on additions, at the
        /// index the room reported.
        /// </summary>
        private void OnQueueChanged(bool added, int index)
        {
            RefreshCounter();
            _readyAndQueueBlock.RefreshQueue(_room);

            if (added)
            {
                _readyAndQueueBlock.PlayNewItemAnimation(index);
            }
        }

        /// <summary>
        /// The slot animation plays only when the slot now holds a spell; emptying a slot redraws
        /// it without animation.
        /// </summary>
        private void OnBattleSlotsChanged(int slotIndex)
        {
            RefreshCounter();
            _slotsBlock.RefreshSlots(_room);
            
            if(_room.GetSlotContent(slotIndex) != null)
            {
                _slotsBlock.PlaySlotChangedAnimation(slotIndex);
            }
        }

        private void RefreshCounter()
        {
            // Shows used over maximum capacity, for example 3 used of 10 gives "3/10".
            _counter.text = _room.GetUsedSpaceInSpells() + "/" + _room.GetMaxCapacityInSpells();
        }

        /// <summary>
        /// In any non-default mode, back only returns to default; a second back press reaches the
        /// base handler.
        /// </summary>
        public override void HandleBack()
        {
            if (!(_currentState is StateDefault))
            {
                SetState<StateDefault>();
            }
            else
            {
                base.HandleBack();
            }
        }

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

        /// <summary>
        /// Implements both handler interfaces and returns itself as the drag callbacks, so slot
        /// drags and clicks all land on whichever state is current at the moment of the call.
        /// </summary>
        private class SlotHandlerWrapper : ISpellFactoryUISlotHandler, SpellFactoryUISlot.IDragCallbacks
        {
            private readonly SpellFactoryDialog _dialog;

            public SlotHandlerWrapper(SpellFactoryDialog dialog)
            {
                _dialog = dialog;
            }

            public void ClickOnLockedBattleSlot()
            {
                _dialog._currentState.ClickOnLockedBattleSlot();
            }

            public void ClickOnEmptyBattleSlot(int slotIndex)
            {
                _dialog._currentState.ClickOnEmptyBattleSlot(slotIndex);
            }

            public void ClickOnBattleSlot(int slotIndex)
            {
                _dialog._currentState.ClickOnBattleSlot(slotIndex);
            }

            public void ClickOnBuildSlot(Spell spell)
            {
                _dialog._currentState.ClickOnBuildSlot(spell);
            }

            public void ClickOnReadySpell(Spell spell, SpellFactoryUISlot slot)
            {
                _dialog._currentState.ClickOnReadySpell(spell, slot);
            }

            public void ClickOnQueueItem(int index, Spell spell, Transform slotTransform)
            {
                _dialog._currentState.ClickOnQueueItem(index, spell, slotTransform);
            }

            public bool TryDropSomethingOnSomething(DragItemBase dragged, DragItemBase target)
            {
                return _dialog._currentState.TryDropSomethingOnSomething(dragged, target);
            }

            public SpellFactoryUISlot.IDragCallbacks AsSlotDragCallbacks()
            {
                return this;
            }

            public void OnBeginDrag(SpellFactoryUISlot slot)
            {
                _dialog._currentState.OnBeginDrag(slot);
            }

            public void OnEndDrag(SpellFactoryUISlot slot)
            {
                _dialog._currentState.OnEndDrag(slot);
            }

            public bool CanDragToTarget(SpellFactoryUISlot dragged, SpellFactoryUISlot target)
            {
                return _dialog._currentState.CanDragToTarget(dragged, target);
            }

            public void DropToNothing(SpellFactoryUISlot slot)
            {
                _dialog._currentState.DropToNothing(slot);
            }
        }

        /// <summary>
        /// Base of the four modes. It holds the behavior shared by all of them: the locked-slot
        /// message, build and queue tooltips, drop and drag-target rules, and the tap-outside
        /// trigger. Subclasses supply panel layout and mode-specific clicks and drags.
        /// </summary>
        private abstract class State : ISpellFactoryUISlotHandler, SpellFactoryUISlot.IDragCallbacks
        {
            protected SpellFactoryDialog _dialog;
            /// <summary>
            /// Set on pointer down and consumed on pointer up, so the close decision uses where the
            /// press began.
            /// </summary>
            private bool _shouldCloseOnPointerUp;

            public void Init(SpellFactoryDialog dialog)
            {
                _dialog = dialog;
            }

            /// <summary>
            /// Reads the dialog's room on each access, not a copy taken at Init.
            /// </summary>
            protected SpellFactoryRoom Room => _dialog._room;

            public abstract void OnEnter();

            public abstract void OnExit();

            public void ClickOnLockedBattleSlot()
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.SpellFactoryDialog.ClickOnLockedSlot"));
            }

            public abstract void ClickOnEmptyBattleSlot(int slotIndex);

            public void ClickOnBuildSlot(Spell spell)
            {
                // Opened at the origin, then ShowInLeft positions it against the main panel.
                var tooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(_dialog, Vector3.zero);
                tooltip.InitForBuild(spell, _dialog._room);
                tooltip.ShowInLeft(_dialog._mainPanel);
            }

            public abstract void ClickOnBattleSlot(int slotIndex);

            /// <summary>
            /// Context tooltip at the ready slot with Info and Use. Use places the spell in the
            /// first empty battle slot when one exists. Otherwise it switches to
            /// StateUseSpellFromReady so the player picks which battle slot to overwrite.
            /// </summary>
            protected void ShowReadySpellTooltip(Spell spell, SpellFactoryUISlot slot)
            {
                var tooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryContextTooltip>(_dialog, slot.transform.position);
                tooltip.AddInfoHandler(() => {
                    var infoTooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(_dialog, Vector3.zero);
                    infoTooltip.InitAsInfo(spell, _dialog._room.GetSpellGrade(spell), false);
                    infoTooltip.ShowInRight(_dialog._mainPanel);
                });
                tooltip.AddUseHandler(() =>
                {
                    if (_dialog._room.HasFreeSlots())
                    {
                        Room.PlaceSpellToSlot(spell.Id, Room.GetFirstEmptySlotIndex());
                        _dialog.SetState<StateDefault>();
                    }
                    else
                    {
                        _dialog.SetState(new StateUseSpellFromReady(spell));
                    }
                });
            }

            /// <summary>
            /// Info, force and cancel handlers capture spellIndex when the tooltip opens. The force
            /// cost is computed now and passed with the handler, and WatchForQueue gets the same
            /// room and index.
            /// </summary>
            public void ClickOnQueueItem(int spellIndex, Spell spell, Transform slotTransform)
            {
                var tooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryContextTooltip>(_dialog, slotTransform.position);
                tooltip.AddInfoHandler(() => {
                    var infoTooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(_dialog, Vector3.zero);
                    infoTooltip.InitAsInfo(spell, _dialog._room.GetSpellGrade(spell), false);
                    infoTooltip.ShowInRight(_dialog._mainPanel);
                });
                tooltip.AddForceHandler(() => _dialog._room.ForceProduction(spellIndex), _dialog._room.GetDiamondsToForceProduction(spellIndex));
                tooltip.WatchForQueue(_dialog._room, spellIndex);
                tooltip.AddCancelHandler(() => _dialog._room.CancelSpellProduction(spellIndex));
            }

            /// <summary>
            /// Returns true only when a drop was applied. Battle onto Ready puts the ready spell
            /// into the dragged battle slot, and Battle onto Battle swaps the two. Ready or Use
            /// onto Battle places the dragged spell, and any other pair, or an item that is not a
            /// SpellFactoryUISlot, returns false.
            /// </summary>
            public bool TryDropSomethingOnSomething(DragItemBase dragged, DragItemBase target)
            {
                var spellBattleDragged = dragged as SpellFactoryUISlot;
                var spellBattleTarget = target as SpellFactoryUISlot;
                if(spellBattleDragged == null || spellBattleTarget == null)
                {
                    return false;
                }

                if (spellBattleDragged.Type == SpellFactoryUISlot.SlotType.Battle && spellBattleTarget.Type == SpellFactoryUISlot.SlotType.Ready)
                {
                    // Read before PlaceSpellToSlot, so the id of the spell taken out of the battle
                    // slot is kept.
                    var replacedSpellId = spellBattleDragged.SpellId;
                    Room.PlaceSpellToSlot(spellBattleTarget.SpellId, spellBattleDragged.BattleSlotIndex);
                    // Default mode shows the ready block again (use-from-ready hides it), so the
                    // animation below is requested after the switch.
                    _dialog.SetState<StateDefault>();

                    // If the ready target already shows the removed spell's id, that slot is
                    // animated directly; otherwise the ready spell with the removed id is found
                    // and animated.
                    if (replacedSpellId == spellBattleTarget.SpellId)
                    {
                        spellBattleTarget.PlaySelectedAnimation();
                    }
                    else
                    {
                        _dialog._readyAndQueueBlock.PlaySelectAnimationOnReadySpell(replacedSpellId);
                    }
                    return true;
                }
                else if (spellBattleDragged.Type == SpellFactoryUISlot.SlotType.Battle && spellBattleTarget.Type == SpellFactoryUISlot.SlotType.Battle)
                {
                    Room.SwitchSpellSlots(spellBattleDragged.BattleSlotIndex, spellBattleTarget.BattleSlotIndex);
                    _dialog.SetState<StateDefault>();
                    return true;
                }
                else if(spellBattleDragged.Type == SpellFactoryUISlot.SlotType.Ready || spellBattleDragged.Type == SpellFactoryUISlot.SlotType.Use)
                {
                    if(spellBattleTarget.Type == SpellFactoryUISlot.SlotType.Battle)
                    {
                        Room.PlaceSpellToSlot(spellBattleDragged.SpellId, spellBattleTarget.BattleSlotIndex);
                        _dialog.SetState<StateDefault>();
                        return true;
                    }
                }
                return false;
            }

            public SpellFactoryUISlot.IDragCallbacks AsSlotDragCallbacks()
            {
                return this;
            }

            public abstract void OnBeginDrag(SpellFactoryUISlot slot);

            public abstract void OnEndDrag(SpellFactoryUISlot slot);

            /// <summary>
            /// Mirrors the drop rules: Ready or Use may go onto Battle, and Battle onto Battle or
            /// Ready. Anything else is refused, for example Ready onto Ready or anything onto a Use
            /// slot.
            /// </summary>
            public bool CanDragToTarget(SpellFactoryUISlot dragged, SpellFactoryUISlot target)
            {
                if (dragged.Type == SpellFactoryUISlot.SlotType.Ready || dragged.Type == SpellFactoryUISlot.SlotType.Use)
                {
                    if (target.Type == SpellFactoryUISlot.SlotType.Battle)
                    {
                        return true;
                    }
                }
                if (dragged.Type == SpellFactoryUISlot.SlotType.Battle)
                {
                    if (target.Type == SpellFactoryUISlot.SlotType.Battle || target.Type == SpellFactoryUISlot.SlotType.Ready)
                    {
                        return true;
                    }
                }
                return false; 
            }

            public abstract void ClickOnReadySpell(Spell spell, SpellFactoryUISlot slot);

            public abstract void DropToNothing(SpellFactoryUISlot slot);


            /// <summary>
            /// Adds pointer down and up entries to the dialog's EventTrigger, creating the
            /// component when absent. The flag is reset first so an old value cannot close the mode
            /// on the first release.
            /// </summary>
            protected void EnableDefaultStateOnClickOnNowhere()
            {
                _shouldCloseOnPointerUp = false;
                EventTrigger trigger = _dialog.gameObject.GetComponent<EventTrigger>() ?? _dialog.gameObject.AddComponent<EventTrigger>();

                var entryDown = new EventTrigger.Entry();
                entryDown.eventID = EventTriggerType.PointerDown;
                entryDown.callback.AddListener(OnPointerDown);
                trigger.triggers.Add(entryDown);

                var entryUp = new EventTrigger.Entry();
                entryUp.eventID = EventTriggerType.PointerUp;
                entryUp.callback.AddListener(OnPointerUp);
                trigger.triggers.Add(entryUp);
            }

            /// <summary>
            /// Clears every trigger entry on the component, not just the two added above; it is
            /// called from the OnExit of each state that enabled them.
            /// </summary>
            protected void DisableClickOnNowhere()
            {
                EventTrigger trigger = _dialog.gameObject.GetComponent<EventTrigger>();
                trigger.triggers.Clear();
            }

            private void OnPointerDown(BaseEventData baseData)
            {
                var eventData = baseData as PointerEventData;
                if(eventData == null)
                {
                    Logger.Error("StateSwitchSpells.OnPointerUp wrong eventData");
                    return;
                }

                var clickedObject = eventData.pointerCurrentRaycast.gameObject;
                // Closing is armed when the press hits no object, or an object with no Button and
                // no SpellFactoryUISlot above it, so taps on controls and slots keep the mode
                // open.
                _shouldCloseOnPointerUp = clickedObject == null || (clickedObject.GetComponentInParent<Button>() == null && clickedObject.GetComponentInParent<SpellFactoryUISlot>() == null);
            }

            private void OnPointerUp(BaseEventData baseData)
            {
                // Acting on release means a press that began on a button and ends elsewhere does
                // not close the mode.
                if (_shouldCloseOnPointerUp)
                {
                    // SetState runs this state's OnExit, which clears the triggers; the flag is
                    // then reset on this old state object.
                    _dialog.SetState<StateDefault>();
                    _shouldCloseOnPointerUp = false;
                }
            }
        }

        /// <summary>
        /// Shows slots plus ready and queue and hides the build and use panels; OnExit is empty
        /// because each other mode's OnEnter sets the panels it needs.
        /// </summary>
        private class StateDefault : State
        {
            public override void OnEnter()
            {
                _dialog._readyAndQueueBlock.Show();
                _dialog._slotsBlock.Show();
                _dialog._buildBlock.Hide();
                _dialog._useBlock.Hide();
            }

            public override void OnExit()
            {
            }

            public override void ClickOnEmptyBattleSlot(int slotIndex)
            {
                // Hints where to go next: at the ready spells if any exist, otherwise at the build
                // button.
                if (Room.GetReadySpells().Any())
                {
                    _dialog._readyAndQueueBlock.PlayTroubledAnimationOnReadySpells();
                }
                else
                {
                    _dialog._slotsBlock.PlayAnimationOnBuildButton();
                }
            }

            /// <summary>
            /// The button label is chosen when the tooltip opens, but the handler checks free space
            /// again at click time, so it acts on the current room.
            /// </summary>
            public override void ClickOnBattleSlot(int slotIndex)
            {
                SpellFactoryUISlot slot = _dialog._slotsBlock.GetSlot(slotIndex);
                var tooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryContextTooltip>(_dialog, slot.transform.position);
                tooltip.AddInfoHandler(() =>
                {
                    SpellSlot spellSlot = _dialog._room.GetSlotContent(slotIndex);

                    var infoTooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(_dialog, Vector3.zero);
                    Spell spell = DataHelper.Spells.GetSpell(spellSlot.SpellId);
                    infoTooltip.InitAsInfo(spell, _dialog._room.GetSpellGrade(spell), true);
                    infoTooltip.ShowInLeft(_dialog._mainPanel);
                });
                tooltip.AddRemoveHandler(() =>
                {
                    // With free space the spell leaves the slot and the matching ready spell is
                    // animated. Without it, replace mode opens for this slot so a ready spell can
                    // be swapped in.
                    if (Room.HasFreeSpaceInSpells())
                    {
                        // Read before removal, while the slot still holds the spell.
                        int spellId = slot.SpellId;
                        Room.RemoveSpellFromSlot(slot.BattleSlotIndex);
                        _dialog._readyAndQueueBlock.PlaySelectAnimationOnReadySpell(spellId);
                    }
                    else
                    {
                        _dialog.SetState(new StateReplaceBattleSlot(slotIndex));
                    }                  
                },
                Localization.Get(Room.HasFreeSpaceInSpells() ? "LID.SpellFactoryDialog.Remove" : "LID.SpellFactoryDialog.Replace"));
            }

            /// <summary>
            /// Highlights valid targets for the drag: battle slots when dragging a ready spell,
            /// ready spells when dragging a battle slot; OnEndDrag clears the same highlight.
            /// </summary>
            public override void OnBeginDrag(SpellFactoryUISlot slot)
            {
                if (slot.Type == SpellFactoryUISlot.SlotType.Ready)
                {
                    _dialog._slotsBlock.SetSlotsTroubled(true);
                }
                else if (slot.Type == SpellFactoryUISlot.SlotType.Battle)
                {
                    _dialog._readyAndQueueBlock.SetReadySpellsTroubled(true);
                }
            }

            public override void OnEndDrag(SpellFactoryUISlot slot)
            {
                if (slot.Type == SpellFactoryUISlot.SlotType.Ready)
                {
                    _dialog._slotsBlock.SetSlotsTroubled(false);
                }
                else if (slot.Type == SpellFactoryUISlot.SlotType.Battle)
                {
                    _dialog._readyAndQueueBlock.SetReadySpellsTroubled(false);
                }
            }

            /// <summary>
            /// Dropping a battle slot on empty space removes its spell only if there is room;
            /// otherwise the player is told to choose a spell to replace.
            /// </summary>
            public override void DropToNothing(SpellFactoryUISlot slot)
            {
                if (slot.Type == SpellFactoryUISlot.SlotType.Battle)
                {
                    if (Room.HasFreeSpaceInSpells())
                    {
                        int spellId = slot.SpellId;
                        Room.RemoveSpellFromSlot(slot.BattleSlotIndex);
                        _dialog._readyAndQueueBlock.PlaySelectAnimationOnReadySpell(spellId);
                    }
                    else
                    {
                        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.SpellFactoryDialog.ChooseSpellToReplaceBattleSlot"));
                    }
                }
            }

            public override void ClickOnReadySpell(Spell spell, SpellFactoryUISlot slot)
            {
                ShowReadySpellTooltip(spell, slot);
            }
        }
        /// <summary>
        /// Swaps the slots block for the build block. OnExit hides only the build block, and
        /// default's OnEnter shows the slots again.
        /// </summary>
        private class StateBuild : State
        {
            public override void OnEnter()
            {
                _dialog._slotsBlock.Hide();
                _dialog._buildBlock.Show();
            }

            public override void OnExit()
            {
                _dialog._buildBlock.Hide();
            }

            public override void ClickOnEmptyBattleSlot(int slotIndex)
            {
                Logger.Warning("StateBuild.ClickOnEmptyBattleSlot should not be called");
            }

            public override void ClickOnBattleSlot(int slotIndex)
            {
                Logger.Warning("StateBuild.ClickOnBattleSlot should not be called");
            }

            public override void OnBeginDrag(SpellFactoryUISlot slot)
            {
                // Dragging a ready spell leaves build mode, and the new default state replays
                // OnBeginDrag so battle slots are shown and highlighted. The later OnEndDrag also
                // reaches default, because the wrapper reads the current state.
                if (slot.Type == SpellFactoryUISlot.SlotType.Ready)
                {
                    _dialog.SetState<StateDefault>();
                    _dialog._currentState.OnBeginDrag(slot);
                }
            }

            public override void OnEndDrag(SpellFactoryUISlot slot)
            {
                Logger.Warning("StateBuild.OnEndDrag should not be called");
            }

            public override void DropToNothing(SpellFactoryUISlot slot)
            {
            }
            public override void ClickOnReadySpell(Spell spell, SpellFactoryUISlot slot)
            {
                ShowReadySpellTooltip(spell, slot);
            }
        }

        /// <summary>
        /// Lets the player pick a battle slot for _spell. Slots are shown highlighted without the
        /// build button, ready and queue are hidden, and a tap outside returns to default. OnExit
        /// reverses each change except showing slots, which default keeps visible.
        /// </summary>
        private class StateUseSpellFromReady : State
        {
            private readonly Spell _spell;

            public StateUseSpellFromReady(Spell spell)
            {
                _spell = spell;
            }

            public override void OnEnter()
            {
                _dialog._useBlock.Show(_spell, _dialog._slotHandler);
                _dialog._buildBlock.Hide();
                _dialog._slotsBlock.Show();
                _dialog._readyAndQueueBlock.Hide();
                _dialog._slotsBlock.HideBuildButton();
                _dialog._slotsBlock.SetSlotsTroubled(true);
                EnableDefaultStateOnClickOnNowhere();
            }

            public override void OnExit()
            {
                DisableClickOnNowhere();
                _dialog._useBlock.Hide();
                _dialog._readyAndQueueBlock.Show();
                _dialog._slotsBlock.ShowBuildButton();
                _dialog._slotsBlock.SetSlotsTroubled(false);

            }

            /// <summary>
            /// Empty and filled slots behave alike here: the chosen spell is placed, overwriting
            /// any occupant, and the mode ends.
            /// </summary>
            public override void ClickOnEmptyBattleSlot(int slotIndex)
            {
                Room.PlaceSpellToSlot(_spell.Id, slotIndex);
                _dialog.SetState<StateDefault>();
            }

            public override void ClickOnBattleSlot(int slotIndex)
            {
                Room.PlaceSpellToSlot(_spell.Id, slotIndex);
                _dialog.SetState<StateDefault>();
            }

            public override void OnBeginDrag(SpellFactoryUISlot slot)
            {
                // Dragging a battle slot abandons the pick and hands the drag to default mode;
                // other drags are ignored.
                if (slot.Type == SpellFactoryUISlot.SlotType.Battle)
                {
                    _dialog.SetState<StateDefault>();
                    _dialog._currentState.OnBeginDrag(slot);
                }
            }

            public override void OnEndDrag(SpellFactoryUISlot slot)
            {
            }

            public override void ClickOnReadySpell(Spell spell, SpellFactoryUISlot slot)
            {
                Logger.Warning("StateUseSpellFromReady.ClickOnReadySpell should not be called");
            }

            public override void DropToNothing(SpellFactoryUISlot slot)
            {
            }
        }

        /// <summary>
        /// Entered from default's Replace with the battle slot to overwrite; ready spells are
        /// highlighted and picking one completes the swap.
        /// </summary>
        private class StateReplaceBattleSlot : State
        {
            private readonly int _battleSlotIndex;

            public StateReplaceBattleSlot(int battleSlotIndex)
            {
                _battleSlotIndex = battleSlotIndex;
            }

            public override void OnEnter()
            {
                _dialog._readyAndQueueBlock.Show();
                _dialog._readyAndQueueBlock.SetReadySpellsTroubled(true);
                EnableDefaultStateOnClickOnNowhere();
            }

            public override void OnExit()
            {
                DisableClickOnNowhere();
                _dialog._readyAndQueueBlock.SetReadySpellsTroubled(false);
            }

            public override void ClickOnEmptyBattleSlot(int slotIndex)
            {
                // Clicking any slot cancels replace mode, and the click is replayed as default
                // mode would handle it.
                _dialog.SetState<StateDefault>();
                _dialog._currentState.ClickOnEmptyBattleSlot(slotIndex);
            }

            public override void ClickOnBattleSlot(int slotIndex)
            {
                _dialog.SetState<StateDefault>();
                _dialog._currentState.ClickOnBattleSlot(slotIndex);
            }

            public override void OnBeginDrag(SpellFactoryUISlot slot)
            {
                _dialog.SetState<StateDefault>();
                _dialog._currentState.OnBeginDrag(slot);
            }

            public override void OnEndDrag(SpellFactoryUISlot slot)
            {
                Logger.Warning("StateReplaceBattleSlot.OnEndDrag should not be called");
            }

            public override void ClickOnReadySpell(Spell spell, SpellFactoryUISlot slot)
            {
                // The outgoing spell's id is read before placement, while the slot still holds it.
                int spellIdRemoved = Room.GetSlotContent(_battleSlotIndex).SpellId;
                Room.PlaceSpellToSlot(spell.Id, _battleSlotIndex);
                _dialog.SetState<StateDefault>();

                // Same animation choice as a Battle-onto-Ready drop: animate the clicked slot if
                // it already shows the removed spell, else find and animate the ready spell with
                // that id.
                if (slot.SpellId == spellIdRemoved)
                {
                    slot.PlaySelectedAnimation();
                }
                else
                {
                    _dialog._readyAndQueueBlock.PlaySelectAnimationOnReadySpell(spellIdRemoved);
                }
            }

            public override void DropToNothing(SpellFactoryUISlot slot)
            {
                Logger.Warning("StateReplaceBattleSlot.DropToNothing should not be called");
            }
        }
    }
}
