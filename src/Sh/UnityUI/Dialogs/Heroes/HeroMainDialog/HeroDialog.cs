/*
 * Shows one hero's screen: editable name, power, the equipped relic slots, a grid of unequipped
 * relics, constellation progress, and a panel for a non-owned hero's owner and clan. Init
 * subscribes to hero and controller events and builds every view, while ClearController removes
 * those subscriptions and runs both at the start of Init and on destroy. Equipping a relic takes
 * two steps: equip or drag stores a candidate id in the slot manager (-1 means none) and shakes
 * matching slots, then a click on an empty or filled slot places, swaps or cancels it. The
 * constellations view is created on demand and takes the place of the left and right holders until
 * it is closed.
 */
using System;
using System.Linq;
using Sh.Heroes;
using Sh.Heroes.SkillTree;
using Sh.Rooms;
using static Sh.Settings.Hero.Types;
using Sh.UI;
using Sh.UI.Helpers;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Dialogs.Heroes.Slots.HeroSkillTreeSlot;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog
{
    public class HeroDialog : BaseDialog
    {
        [SerializeField]
        private RectTransform _leftHolder;

        [SerializeField]
        private RectTransform _rightHolder;

        [SerializeField]
        private RectTransform _constellationsHolder;

        [SerializeField]
        private HeroConstellationsView _constellationsPrefab;

        [SerializeField]
        private BlurredBackground _blurredBackground;

        [Header("Left")]
        [SerializeField]
        private InputField _heroName;

        [SerializeField]
        private RectTransform _editNameButton;

        [SerializeField]
        private Text _heroPowerLabel;

        [SerializeField]
        private Image _heroIcon;

        [SerializeField]
        private Image _heroBg;

        [SerializeField]
        private RectTransform _enemyPanel;

        [SerializeField]
        private Text _enemyNameLabel;

        [SerializeField]
        private ClanNameWithEmblem _enemyClanNameWithEmblem;

        [SerializeField]
        private Image _heroStoneImage;

        [SerializeField]
        private Image _heroConstellationCircleImage;

        [SerializeField]
        private Image _progressHeroBgFrame;

        [SerializeField]
        private SlotView[] _heroSlots;

        [Header("Right")]
        [SerializeField]
        private HeroConstellationProgress _heroConstellationsCircle;

        [SerializeField]
        private RectTransform _greenButtonCounterBg;

        [SerializeField]
        private Text _greenButtonCounterLabel;

        [SerializeField]
        private RectTransform _relicGrid;

        [SerializeField]
        private HeroConstellationItemSlotView _slotPrefab;

        [SerializeField]
        private Image _rightBottomGradient;

        [SerializeField]
        private RectTransform _appearanceTab;

        /// <summary>
        /// Supplies hero data, mutability and friendliness. It is null before Init and after
        /// ClearController, so the callbacks that can still arrive from the info dialog check it
        /// first.
        /// </summary>
        private IHeroDialogController _controller;
        /// <summary>
        /// Created only when the constellations screen is first opened. A non-null value means that
        /// screen is showing, and OnClose uses this to decide between going back to the main view
        /// and hiding the dialog.
        /// </summary>
        private HeroConstellationsView _constellationsView;
        /// <summary>
        /// The last info dialog opened by OnSlotClick. HideItemInfoDialog hides it and clears this
        /// reference so it is never hidden twice.
        /// </summary>
        private HeroConstellationItemInfoDialog _itemInfoDialog;
        /// <summary>
        /// Created only for a mutable controller and disposed in ClearController.
        /// </summary>
        private IDisposableListener _canUpgradeListener;
        /// <summary>
        /// Holds InsertRelicCandidate, the relic waiting to be placed, where -1 means nothing is
        /// pending.
        /// </summary>
        private HeroDialogSlotManager _slotManager;

        /// <summary>
        /// Maps a slot parent set in the inspector to a slot type and index, from which
        /// RefreshRelic and StartShaking build or match a HeroSlot.
        /// </summary>
        [Serializable]
        public struct SlotView
        {
            public int slotIndex;
            public SlotType slotType;
            public RectTransform slotParent;
        }

        /// <summary>
        /// Calling ClearController first lets the dialog be re-initialized without leaving handlers
        /// attached to the previous hero. The slot manager is created before the first RefreshRelic
        /// because the empty-slot views call OnEmptyClick, which reads it.
        /// </summary>
        public void Init(IHeroDialogController controller)
        {
            ClearController();
            _controller = controller;
            _controller.GetHero().NameChanged += RefreshName;
            _controller.GetHero().RelicSlotsChanged += OnRelicChanged;
            _controller.GetHero().GetConstellations().ItemsChanged += OnConstellationsChanged;
            _controller.NavigateToItem += OnNavigate;

            // Friendly or foreign heroes shown read-only get no upgrade listener, so only item
            // changes refresh the constellation views.
            if (_controller.IsMutable())
            {
                _canUpgradeListener =
                    _controller.GetMutablePart().CreateCanUpgradeListener(OnConstellationsChanged);
            }

            _slotManager = new HeroDialogSlotManager(_controller, OnEmptyClick);

            LoadImage("bgHero", _heroBg);
            LoadImage("iHero", _heroIcon);
            LoadImage("bgHeroStone", _heroStoneImage);
            LoadImage("progressHeroBg", _heroConstellationCircleImage);
            LoadImage("progressHeroBgFrame", _progressHeroBgFrame);
            RefreshName();
            RefreshRelic();
            // Called directly to fill the counter, circle, power and grid on open, since no change
            // event has fired yet.
            OnConstellationsChanged();

            // This sets the enemy panel visible for every non-mutable controller, and
            // RefreshEnemyNamePanel then overrides it using the owner, so this order lets the
            // owner check decide.
            RefresInterfaceColor();

            RefreshEnemyNamePanel();

            RoomBase room = _controller.GetRoomToCenterBackground();
            if (room != null)
            {
                _blurredBackground.CenterOnRoom(room);
            }
        }

        /// <summary>
        /// Hides the whole panel when the owner should not be shown. The clan widget is initialized
        /// only when the owner also has a clan to show.
        /// </summary>
        void RefreshEnemyNamePanel()
        {
            var owner = _controller.GetOwner();
            _enemyPanel.gameObject.SetActive(owner.ShouldShow());
            if (!owner.ShouldShow())
            {
                return;
            }
            _enemyNameLabel.text = owner.GetName();
            _enemyClanNameWithEmblem.gameObject.SetActive(owner.ShouldShowClan());
            if (owner.ShouldShowClan())
            {
                _enemyClanNameWithEmblem.Init(owner.GetClanName(), owner.GetClanEmblem());
            }
        }

        /// <summary>
        /// Handles item changes and the can-upgrade listener, and refreshes everything that depends
        /// on item levels and upgrade availability.
        /// </summary>
        private void OnConstellationsChanged()
        {
            RefreshConstellationsCounter();
            RefreshConstellationsCircle();
            RefreshPower();
            RefreshSkillTree();
        }

        /// <summary>
        /// The badge appears only when the hero is editable and at least one item can be upgraded.
        /// For example, a count of 3 shows the label "3", and a count of 0 hides both label and
        /// background.
        /// </summary>
        void RefreshConstellationsCounter()
        {
            int freeConstellationsCount =
                _controller.GetManipulator().CalculateAvailableForUpgradeItemsCount();

            bool shouldShowCounter = _controller.IsMutable() && freeConstellationsCount > 0;
            _greenButtonCounterLabel.gameObject.SetActive(shouldShowCounter);
            _greenButtonCounterBg.gameObject.SetActive(shouldShowCounter);
            if (shouldShowCounter)
            {
                _greenButtonCounterLabel.text = StringUtils.FormatInt(freeConstellationsCount);
            }
        }

        void RefreshConstellationsCircle()
        {
            _heroConstellationsCircle.Refresh(_controller.GetHero().GetConstellations().GetConstellations());
        }

        void RefreshPower()
        {
            _heroPowerLabel.text = StringUtils.FormatInt(_controller.GetHero().GetPower());
        }

        /// <summary>
        /// The listener is disposed even when no controller is set. Setting _controller to null
        /// afterwards turns the later dialog callbacks into no-ops.
        /// </summary>
        void ClearController()
        {
            if (_canUpgradeListener != null)
            {
                _canUpgradeListener.Dispose();
                _canUpgradeListener = null;
            }

            if (_controller == null)
            {
                return;
            }
            _controller.GetHero().NameChanged -= RefreshName;
            _controller.GetHero().RelicSlotsChanged -= OnRelicChanged;
            _controller.GetHero().GetConstellations().ItemsChanged -= OnConstellationsChanged;
            _controller.NavigateToItem -= OnNavigate;
            _controller = null;
        }

        /// <summary>
        /// A relic move changes power, the slot contents and the grid, because equipped relics are
        /// left out of the grid.
        /// </summary>
        private void OnRelicChanged()
        {
            RefreshPower();
            RefreshRelic();
            RefreshSkillTree();
        }

        /// <summary>
        /// The name field accepts input only when the controller is mutable.
        /// </summary>
        void RefreshName()
        {
            IHeroData hero = _controller.GetHero();
            _heroName.text = hero.GetName();
            _heroName.interactable = _controller.IsMutable();
        }

        /// <summary>
        /// Rebuilds each configured slot from scratch by clearing its parent, creating a fresh slot
        /// view and initializing it as empty, then re-initializing it with relic data if the hero
        /// has a relic there. Every slot gets drag delegates, so each slot parent ends up with
        /// exactly one slot view, which the shaking code relies on.
        /// </summary>
        void RefreshRelic()
        {
            IHeroSlots slots = _controller.GetHero().GetSlots();
            foreach (SlotView slotView in _heroSlots)
            {
                UIUtils.DestroyChildren(slotView.slotParent);
                HeroConstellationItemSlotView skillTreeView =
                    Instantiate(_slotPrefab, slotView.slotParent, false);
                HeroSkillEmptySlot emptySlotData =
                    new HeroSkillEmptySlot(slotView, _controller.IsMutable(), _controller.IsFriendly(), OnEmptyClick);
                skillTreeView.Init(emptySlotData);
                skillTreeView._onDragDelegateEnd = OnDragEnd;
                skillTreeView._onDragDelegateStart = OnDragStart;
                skillTreeView.transform.AsRectTransform().anchoredPosition = Vector2.zero;

                // The unique slot is drawn 1.2 times larger than the others.
                if (slotView.slotType == SlotType.UNIQUE)
                {
                    skillTreeView.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                }

                HeroConstellationRelic currentRelic =
                    slots.GetRelicInSlot(new HeroSlot(slotView.slotType, slotView.slotIndex));
                if (currentRelic != null)
                {
                    skillTreeView.Init(new HeroSkillUsableSlotData(currentRelic.GetBaseItem(),
                                                                   _controller.IsMutable(),
                                                                   _controller.IsFriendly(),
                                                                   OnSlotClick));
                }
            }
        }

        /// <summary>
        /// Flattens the items of all constellations and keeps the relics that are not equipped.
        /// Relics with level above 0 come first, ordered by power descending, then non-talent
        /// before active battle talent, then by id, and level-0 relics follow ordered by id. For
        /// example, A (power 50, id 7), B (power 50, id 3, active talent) and C (level 0, id 1)
        /// come out as A, B, C.
        /// </summary>
        private void RefreshSkillTree()
        {
            IHeroData hero = _controller.GetHero();
            var items =
                (from constellation in hero.GetConstellations().GetConstellations()
                 from item in constellation.GetItems()
                 select item).ToList();
            var equippedIds = hero.GetSlots().GetAllRelicsInSlots().Select(s => s.GetBaseItem().GetId()).ToList();
            var relicsList = items.Where(z => z.IsRelic() && equippedIds.All(a => a != z.GetId())).ToList();

            var available = relicsList.Where(d => d.GetCurrentLevel() != 0).OrderByDescending(p => 
                p.GetCurrentLevelPower()).ThenBy(a => a.IsActiveBattleTalent()).
                ThenBy(i => i.GetId()).ToList();
            var unavailable = relicsList.Where(d => d.GetCurrentLevel() == 0).OrderBy(d => d.GetId()).ToList();

            var concat = available.Concat(unavailable).ToList();

            // Each grid view is re-initialized with its relic, given the same drag delegates as
            // the hero slots and made active.
            _relicGrid.EnsureChildrenCountAndInitElements(_slotPrefab, concat, (itemView, itemData) =>
            {
                itemView.Init(new HeroSkillTreeSlotData(itemData, _controller.IsMutable(), OnSlotClick));
                itemView._onDragDelegateEnd = OnDragEnd;
                itemView._onDragDelegateStart = OnDragStart;
                itemView.gameObject.SetActive(true);
            });
        }


        /// <summary>
        /// Hides both main holders and shows the constellations holder. The view is created once
        /// and then reused, but it is initialized with the controller each time it opens.
        /// </summary>
        [CalledFromUnity]
        public void OnConstellationButton()
        {
            _leftHolder.gameObject.SetActive(false);
            _rightHolder.gameObject.SetActive(false);
            _constellationsHolder.gameObject.SetActive(true);

            if (_constellationsView == null)
            {
                _constellationsView = Instantiate(_constellationsPrefab, _constellationsHolder, false);
            }

            _constellationsView.Init(_controller);
        }

        /// <summary>
        /// Rebuilds the grid when the battle tab is opened.
        /// </summary>
        [CalledFromUnity]
        public void OnBattleTabClick()
        {
            RefreshSkillTree();
        }

        /// <summary>
        /// The appearance tab only shows a coming-soon message.
        /// </summary>
        [CalledFromUnity]
        public void OnAppearanceTabClick()
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Hero.ComingSoon"));
        }

        protected void OnDestroy()
        {
            ClearController();
        }

        /// <summary>
        /// Enables the name field, puts the caret and selection at the start and gives it focus for
        /// typing.
        /// </summary>
        [CalledFromUnity]
        public void OnEditHeroNameClick()
        {
            _heroName.enabled = true;
            _heroName.caretPosition = 0;
            _heroName.selectionFocusPosition = 0;
            _heroName.ActivateInputField();
            _heroName.Select();
        }

        /// <summary>
        /// Skipped when the field is inactive, because submit can fire while the dialog is being
        /// torn down.
        /// </summary>
        [CalledFromUnity]
        public void OnHeroNameSubmitted()
        {
            if (!_heroName.isActiveAndEnabled)
            {
                Sh.Utils.Log.Logger.Warning("HeroDialog.OnUnitNameSubmitted unitName is null or not active. Probably dialog is under deconstruction");
                return;
            }

            // The text is trimmed and filtered before the length check, so replacing bad words can
            // change the length that is compared.
            string textToLog = _heroName.text.Trim();
            string newUnitName = BadWordsFilter.ReplaceBadWords(textToLog);
            _heroName.text = newUnitName;

            // A name that is too short shows the minimum count and restores the hero's current
            // name, and the field stays enabled so the user can try again.
            if (newUnitName.Length < GameSettings.UnitNameMinCharactersCount)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.HeroDialog.HeroName.CharactersLimit",
                                                                      GameSettings.UnitNameMinCharactersCount));
                _heroName.text = _controller.GetHero().GetName();
                return;
            }

            // The field is disabled only after a name has been accepted and passed to the
            // manipulator.
            _controller.GetManipulator().SetHeroName(newUnitName);
            _heroName.enabled = false;
        }

        [CalledFromUnity]
        public void OnConstellationCircleClick()
        {
            Main.Instance.GuiManager.ShowDialog<HeroConstellationProgressDialog>().Init(_controller);
        }

        /// <summary>
        /// Back behaves exactly like the close button.
        /// </summary>
        public override void HandleBack()
        {
            OnClose();
        }

        /// <summary>
        /// With the constellations screen open, closing returns to the main view, so it takes a
        /// second close to hide the dialog.
        /// </summary>
        [CalledFromUnity]
        public void OnClose()
        {
            HideItemInfoDialog();
            if (_constellationsView != null)
            {
                DestroyConstellationsView();
            }
            else
            {
                Hide(false);
            }
        }

        /// <summary>
        /// Destroys the view and shows the main holders again. It does nothing when the view is
        /// already gone.
        /// </summary>
        void DestroyConstellationsView()
        {
            if (_constellationsView == null)
            {
                return;
            }

            Destroy(_constellationsView.gameObject);
            _constellationsView = null;

            _leftHolder.gameObject.SetActive(true);
            _rightHolder.gameObject.SetActive(true);
            _constellationsHolder.gameObject.SetActive(false);
        }

        /// <summary>
        /// The chat is closed while this dialog is open, a click outside does not close it, and its
        /// shadow background is transparent.
        /// </summary>
        public override bool ShouldCloseChat()
        {
            return true;
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }

        public override DialogBackgroundType GetShadowBackgroundType()
        {
            return DialogBackgroundType.Transparent;
        }

        /// <summary>
        /// Handles the info dialog's equip action by storing the candidate, shaking matching slots
        /// and closing the info dialog. A free slot of the relic's type is filled at once through
        /// OnEmptyClick. For the unique type, whose only slot is index 0, a different relic already
        /// there is opened through OnSlotClick, which then offers a replace. For other full types
        /// the candidate stays pending until the user clicks a slot.
        /// </summary>
        private void OnEquipStart(int relicId)
        {
            if (_controller == null)
            {
                return;
            }

            _slotManager.InsertRelicCandidate = relicId;
            StartShaking(relicId);
            HideItemInfoDialog();
            IHeroData hero = _controller.GetHero();
            IHeroConstellationItem item = hero.GetConstellations().GetItemById(relicId);
            if (hero.GetSlots().HasFreeSlot(item.AsRelic().GetSlotType(), out HeroSlot slot))
            {
                OnEmptyClick(slot.SlotIndex, slot.SlotType);
            }
            else if (item.AsRelic().GetSlotType() == SlotType.UNIQUE)
            {
                var uniqueSlot = new HeroSlot(SlotType.UNIQUE, 0);
                HeroConstellationRelic relic = hero.GetSlots().GetRelicInSlot(uniqueSlot);
                if (relic != null && relicId != relic.GetBaseItem().GetId())
                {
                    OnSlotClick(relic.GetBaseItem().GetId());
                }
            }
        }

        /// <summary>
        /// Removes the relic through the manipulator and closes its info dialog.
        /// </summary>
        private void OnUnequip(int relicId)
        {
            if (_controller == null)
            {
                return;
            }

            _controller.GetManipulator().RemoveItemFromSlot(relicId);
            HideItemInfoDialog();
        }

        /// <summary>
        /// With a candidate pending, clicking a relic of a different slot type, or an id that is
        /// not a relic, cancels the pending equip. With a same-type relic the ids swap: candidate
        /// 12 and clicked relic 5 open a dialog for 12 that replaces 5, and 5 becomes the stored
        /// candidate. Without a candidate it just opens the info dialog for the clicked relic.
        /// </summary>
        private void OnSlotClick(int relicId)
        {
            bool insertCandidatePresent = _slotManager.InsertRelicCandidate != -1;
            if (insertCandidatePresent && !IsSimilarType(relicId, _slotManager.InsertRelicCandidate))
            {
                _slotManager.InsertRelicCandidate = -1;
                StopShaking();
                return;
            }
            if (insertCandidatePresent)
            {
                int tmp = relicId;
                relicId = _slotManager.InsertRelicCandidate;
                _slotManager.InsertRelicCandidate = tmp;
            }

            IHeroData hero = _controller.GetHero();
            IHeroConstellationItem item = hero.GetConstellations().GetItemById(relicId);

            _itemInfoDialog = Main.Instance.GuiManager.ShowDialog<HeroConstellationItemInfoDialog>();
            _itemInfoDialog.InitNormal(item, _controller, true);
            _itemInfoDialog.InitCalbacks(OnEquipStart, OnUnequip, OnReplace, OnNavigate);
            if (insertCandidatePresent)
            {
                IHeroConstellationItem candidateItem =
                    hero.GetConstellations().GetItemById(_slotManager.InsertRelicCandidate);
                _itemInfoDialog.InitReplace(candidateItem, OnNavigate);
                // Closing the replace dialog clears the candidate, so a replace that is not
                // confirmed does not stay pending.
                _itemInfoDialog.AddCloseCallback(OnRelicInfoDialogClose);
            }
            StopShaking();
        }

        /// <summary>
        /// Does nothing when no candidate is pending. A candidate that does not resolve to a relic,
        /// or whose slot type differs from the clicked slot, is cancelled. Otherwise it is placed
        /// at the clicked index, and in every outcome the candidate is cleared and shaking stops.
        /// </summary>
        private void OnEmptyClick(int emptySlotIndex, SlotType emptySlotType)
        {
            if (_slotManager.InsertRelicCandidate == -1)
            {
                return;
            }

            IHeroData hero = _controller.GetHero();
            HeroConstellationRelic insertRelic =
                hero.GetConstellations().GetItemById(_slotManager.InsertRelicCandidate)?.AsRelic();

            if (insertRelic == null || insertRelic.GetSlotType() != emptySlotType)
            {
                _slotManager.InsertRelicCandidate = -1;
                StopShaking();
                return;
            }

            var slot = new HeroSlot(insertRelic.GetSlotType(), emptySlotIndex);
            _controller.GetManipulator().PlaceItemToSlot(_slotManager.InsertRelicCandidate, slot);
            _slotManager.InsertRelicCandidate = -1;
            StopShaking();
        }

        /// <summary>
        /// Called by the replace dialog. The stored candidate is the relic already equipped, so its
        /// slot becomes the destination and the incoming id is placed there through OnEmptyClick.
        /// </summary>
        private void OnReplace(int slotId)
        {
            if (_controller == null)
            {
                return;
            }

            if (_controller.GetHero().GetSlots().IsItemInSlot(_slotManager.InsertRelicCandidate,
                                                              out HeroSlot destinationSlot))
            {
                int index = destinationSlot.SlotIndex;
                _slotManager.InsertRelicCandidate = slotId;
                OnEmptyClick(index, destinationSlot.SlotType);
            }

            HideItemInfoDialog();
        }

        /// <summary>
        /// Relies on RefreshRelic having placed one slot view under every slot parent.
        /// </summary>
        private void StopShaking()
        {
            foreach (SlotView slot in _heroSlots)
            {
                slot.slotParent.GetComponentInChildren<HeroConstellationItemSlotView>().StopShaking();
            }
        }

        /// <summary>
        /// Shakes every configured slot of the relic's type except the one it already occupies. For
        /// example, a relic equipped at index 1 of its type shakes slots 0 and 2. An ignore value
        /// of -1 matches no index, so relics that are not on the hero shake all slots of their
        /// type.
        /// </summary>
        private void StartShaking(int slotId)
        {
            var hero = _controller.GetHero();
            var item = hero.GetConstellations().GetItemById(slotId);
            int ignor = -1;
            if (_slotManager.IsOnHero(slotId))
            {
                hero.GetSlots().IsItemInSlot(slotId, out HeroSlot tmp);
                if (tmp.SlotType == item.AsRelic().GetSlotType())
                {
                    ignor = tmp.SlotIndex;
                }
            }
            SlotType slotType = item.AsRelic().GetSlotType();
            foreach (SlotView slot in _heroSlots)
            {
                if (slot.slotType == slotType && slot.slotIndex != ignor)
                {
                    slot.slotParent.GetComponentInChildren<HeroConstellationItemSlotView>().StartShaking();
                }
            }
        }

        #region DNDCode

        /// <summary>
        /// Dragging a relic highlights the slots it can go into.
        /// </summary>
        private void OnDragStart(int slotId)
        {
            StartShaking(slotId);
        }

        /// <summary>
        /// The slot manager decides what the drop does, and shaking stops whatever the outcome.
        /// </summary>
        private void OnDragEnd(int candidateToInsert, IHeroSkillTreeData data)
        {
            _slotManager.OnDragEnd(candidateToInsert, data);
            StopShaking();
        }

        /// <summary>
        /// Returns false when either id does not resolve to a relic, so unknown ids always count as
        /// a type mismatch.
        /// </summary>
        private bool IsSimilarType(int firstRelicId, int secondRelicId)
        {
            IHeroData hero = _controller.GetHero();
            HeroConstellationRelic item1 = hero.GetConstellations().GetItemById(firstRelicId)?.AsRelic();
            HeroConstellationRelic item2 = hero.GetConstellations().GetItemById(secondRelicId)?.AsRelic();

            return item1 != null && item2 != null && item1.GetSlotType() == item2.GetSlotType();
        }


        #endregion

        /// <summary>
        /// Closing the replace dialog clears the candidate and stops the slots shaking.
        /// </summary>
        private void OnRelicInfoDialogClose()
        {
            _slotManager.InsertRelicCandidate = -1;
            StopShaking();
        }

        /// <summary>
        /// Clears any pending candidate, closes the info dialog, opens the constellations screen
        /// and moves that view to the relic. OnConstellationButton runs first because it creates
        /// the view that is then asked to navigate.
        /// </summary>
        private void OnNavigate(int relicId)
        {
            if (_controller == null)
            {
                return;
            }

            _slotManager.InsertRelicCandidate = -1;
            HideItemInfoDialog();
            OnConstellationButton();
            _constellationsView.OnNavigate(relicId);
        }

        /// <summary>
        /// Hides with true and drops the reference, and does nothing when no info dialog is open.
        /// </summary>
        void HideItemInfoDialog()
        {
            if (_itemInfoDialog == null)
            {
                return;
            }
            _itemInfoDialog.Hide(true);
            _itemInfoDialog = null;
        }


        /// <summary>
        /// Loads a named dynamic icon into the image right away, with the automatic throbber option
        /// enabled.
        /// </summary>
        private void LoadImage(string name, Image image)
        {
            var applier = new DynamicIconApplier(name);
            applier.Apply(image, IconApplierOptions.Default.UseAutoThrobber().SetImmediatelyLoadFromBytes());
        }

        /// <summary>
        /// A friendly hero gets the blue palette and any other hero gets the red one. Only a
        /// mutable hero shows the appearance tab and the edit-name button.
        /// </summary>
        void RefresInterfaceColor()
        {
            bool isMutable = _controller.IsMutable();
            bool isFriendly = _controller.IsFriendly();

            _heroBg.color = (isFriendly ? HeroGuiHelper.lightBlue : HeroGuiHelper.redColor).HexToColor();
            _rightBottomGradient.color = (isFriendly ? HeroGuiHelper.gradientBlue : HeroGuiHelper.gradientRed).HexToColor();
            _progressHeroBgFrame.color = (isFriendly ? HeroGuiHelper.lightBlue : HeroGuiHelper.redColorCircle).HexToColor();

            _appearanceTab.gameObject.SetActive(isMutable);
            _editNameButton.gameObject.SetActive(isMutable);
            _enemyPanel.gameObject.SetActive(!isMutable);
        }

        /// <summary>
        /// The screens under this dialog are hidden while it is open.
        /// </summary>
        public override bool ShouldHidePreviousGui()
        {
            return true;
        }
    }
}
