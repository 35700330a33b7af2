/*
 * Runs the location while one room is selected. On enter it marks the room selected, shows its
 * info panel, plays its select sound and builds context buttons for that room's type. For training
 * rooms it also subscribes to worker and force-lock events, which keep per-unit speed-up buttons
 * and the ads button in step. Clicking the same room zooms the camera toward it, clicking another
 * room swaps in a new instance for that room, and clicking empty space returns to the default
 * state. Each Update re-prices the force-build button, and OnExit undoes the enter steps and
 * clears the room reference.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Defence;
using Sh.Rooms;
using Sh.Rooms.HelpingComponents;
using Sh.Rooms.SpellFactory;
using static Sh.ServerInteraction.RoomEntry;
using static Sh.ServerInteraction.RoomEntry.Types;
using Sh.Settings;
using static Sh.Settings.ProcessTimeCost;
using static Sh.Settings.ProcessTimeCost.Types;
using static Sh.Settings.Room;
using static Sh.Settings.Room.Types;
using Sh.Tutorial;
using Sh.UI;
using Sh.Units;
using Sh.UnityUI;
using Sh.UnityUI.Defence;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Clans;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.SpellFactories;
using Sh.UnityUI.Dialogs.Trophy;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using Sh.UnityUI.Screens.MainScreenComponents;
using Sh.Utils;
using UnityEngine;
using Action = System.Action;
using Type = Sh.Settings.Room.Types.Type;
using Log = Sh.Utils.Log;

namespace Sh.LocationState
{
    /// <summary>
    /// One instance per selection: instances are built only through Create, and the room type is
    /// fixed at construction.
    /// </summary>
    public class MainStateSelectedRoom : MainStateBase
    {
        /// <summary>
        /// Set to null in OnExit, which is why the cancel, force-build and force-price paths check
        /// it for null first.
        /// </summary>
        private RoomBase _selectedRoom;
        /// <summary>
        /// Read once in the constructor, so the type-specific button chain in RefreshContextButtons
        /// does not re-read it from the room.
        /// </summary>
        private readonly Type _selectedRoomType;
        /// <summary>
        /// Camera visible-rooms count, recorded on enter and again on each re-tap of the selected
        /// room; a double click zooms back out to it.
        /// </summary>
        private float _startVisibleRooms;

        /// <summary>
        /// Fetched lazily by UpdateForceButton the first time it sees the room under construction;
        /// GetDiamondsToForce depends on it being set.
        /// </summary>
        private BuildStateHolder _buildHolder;
        /// <summary>
        /// Handle of the tutorial arrow over the free force-build button; it is non-null only while
        /// that arrow is scheduled.
        /// </summary>
        private ScheduledTutorialEntity _navigationToFreeUpgrade;
        /// <summary>
        /// Maps each training-room worker to its speed-up button so the worker-removed handler can
        /// find and destroy it; adding the same unit twice would throw.
        /// </summary>
        private Dictionary<Unit, UnitTrainSpeedUpButton> _trainingUnitButtons;
        /// <summary>
        /// DisableContextButtons also resets it to -1, so the next UpdateForceButton redraws the
        /// force button even if the cost did not change.
        /// </summary>
        private int _lastForceValue = -1; // -1 as start just for first compare
        private MainStateSelectedRoom(RoomBase selectedRoom)
        {
            _selectedRoom = selectedRoom;
            _selectedRoomType = _selectedRoom.Room.Type;

            _trainingUnitButtons = new Dictionary<Unit, UnitTrainSpeedUpButton>();
        }

        /// <summary>
        /// The constructor is private, so this is the only way other states and this class make new
        /// selections.
        /// </summary>
        public static MainStateSelectedRoom Create(RoomBase selectedRoom)
        {
            return new MainStateSelectedRoom(selectedRoom);
        }

        /// <summary>
        /// Zooms back out only when the double click hits the selected room, input on it is
        /// allowed, the camera is idle and it is fully zoomed in; any other case does nothing.
        /// </summary>
        public override void OnLocationDoubleClick(Vector2 screenPosition)
        {
            RoomBase room = Game.Instance.Location.Rooms.GetInScreenPosition(screenPosition);

            if (room == null || room != _selectedRoom)
            {
                return;
            }

            if (!Game.Instance.TouchHandler.IsInputAllowed(room.gameObject))
            {
                return;
            }

            CameraNavigator cameraNavigator = Game.Instance.CameraNavigator;

            if (cameraNavigator.HasTween() || !cameraNavigator.InMaxZoomIn())
            {
                return;
            }

            // The zoom target is never below 3 rooms: a recorded 1.5 gives 3, while a recorded 6
            // gives 6.
            float zoom = _startVisibleRooms < 3 ? 3 : _startVisibleRooms;
            cameraNavigator.TweenZoomTo(zoom);
        }

        /// <summary>
        /// Returns true whenever a room with allowed input is hit, whether that room was re-tapped
        /// or a different room was selected; false lets the caller treat the click as a miss.
        /// </summary>
        protected override bool TrySelectRoom(Vector2 screenPosition)
        {
            RoomBase room = Game.Instance.Location.Rooms.GetInScreenPosition(screenPosition);

            if (room == null)
            {
                return false;
            }

            if (!Game.Instance.TouchHandler.IsInputAllowed(room.gameObject))
            {
                return false;
            }

            if (room == _selectedRoom)
            {
                CameraNavigator cameraNavigator = Game.Instance.CameraNavigator;

                if (!cameraNavigator.HasTween())
                {
                    // Records how much was visible before zooming in, so a later double click can
                    // restore roughly that view.
                    _startVisibleRooms = cameraNavigator.CurrentVisibleRoomsCount();

                    // When not yet fully zoomed in, it plays the room's zoom sound and tweens to
                    // the room center; at max zoom it tweens with no sound and a different second
                    // argument.
                    if (!cameraNavigator.InMaxZoomIn())
                    {
                        Main.Instance.Audio.PlaySound(_selectedRoom.Room.ZoomSound);
                        cameraNavigator.TweenTo(_selectedRoom.GetCenter(), 1);
                    }
                    else
                    {
                        cameraNavigator.TweenTo(_selectedRoom.GetCenter(), 5);
                    }
                }
            }
            else
            {
                // Selecting another room always creates a fresh state for it instead of
                // retargeting this one.
                Game.Instance.Location.SetState(Create(room));
            }

            return true;
        }

        /// <summary>
        /// Object hits are handled by TrySelectObject; any click that selects nothing drops back to
        /// the default state.
        /// </summary>
        public override void OnLocationClick(Vector2 screenPosition)
        {
            if (TrySelectObject(screenPosition))
            {
                return;
            }

            Game.Instance.Location.SetState(MainStateDefault.Instance);
        }

        /// <summary>
        /// Rebuilds every context button for the selected room. Clearing the map first means the
        /// worker loop re-adds a speed-up button for each current worker.
        /// </summary>
        private void RefreshContextButtons()
        {
            _trainingUnitButtons.Clear();
            MainScreen mainScreen = Game.Instance.GetMainScreen();

            // Открываем дефолтное окно в случае чего
            if ((!_selectedRoom.IsBroken()) &&
                (_selectedRoom.Room.Type != Type.TROPHY_ROOM))
            {
                // Completed training rooms get the Train button, with the same OnInfoClick action,
                // instead of RoomInfo; training rooms under construction still get RoomInfo.
                if (_selectedRoom.Room.Type != Type.TRAINING ||
                    _selectedRoom.IsUnderConstruction())
                {
                    mainScreen.EnableButton(ButtonType.RoomInfo, new List<Action> { OnInfoClick });
                }
            }

            if (_selectedRoom.Room.Type == Type.TRAINING)
            {
                TrainingRoomStateHolder training = _selectedRoom.GetTraining();

                if (!_selectedRoom.IsUnderConstruction())
                {
                    // The Train button icon reflects the stat this room trains.
                    Sprite icon = Main.Instance.SpriteStorages.UnitStatIcons.GetTrainSpriteByStat(_selectedRoom.GetTraining().GetTrainStat());
                    mainScreen.EnableButton(ButtonType.Train, new List<Action> { OnInfoClick }, icon);

                    List<Unit> workers = _selectedRoom.GetWorkers().ToList();
                    // The ads button needs both training flags set and at least one worker that
                    // can train in the room.
                    bool canWatchVideo = training.DecreaseTrainingAvailable && training.CanWatchDecreaseVideo;
                    bool canTrainAnyUnit = false;

                    // Every worker gets its own speed-up button, even one that cannot train right
                    // now.
                    for (int i = 0; i < workers.Count; i++)
                    {
                        Unit worker = workers[i];
                        AddContextButtonForUnit(worker);

                        if (worker.TrainInfo.CanTrainUnitInRoom())
                        {
                            canTrainAnyUnit = true;
                        }
                    }

                    if (canWatchVideo && canTrainAnyUnit)
                    {
                        mainScreen.EnableButton(ButtonType.DecreaseTrainingByWathingAds, new List<Action> { OnDecreaseTrainingClick });

                        MainScreen.ContextButton? button = mainScreen.GetContextButton(ButtonType.DecreaseTrainingByWathingAds);

                        if (button != null)
                        {
                            // Moving the ads button to the last sibling keeps it after the
                            // per-unit buttons.
                            button.Value.button.transform.SetAsLastSibling();

                            // When ads are not available the button stays visible but greyed out.
                            Desaturation.SetDesaturated(button.Value.button.gameObject, training.DecreaseByAdsNotAvailiable);

                            TrainingAdsSettings trainingAds = DataHelper.TrainingAds.GetTrainAdsSettings(training.GetTrainStat());
                            // The reduction shown depends on the owner's throne room grade; with
                            // no matching entry the label shows 0 seconds.
                            TrainTimeReductionByThrone byThroneSeconds = trainingAds.TrainTimeReductionList.FirstOrDefault(item => item.Throne == Main.Instance.Session.Owner.ThroneRoomGrade);
                            string buttonText = Localization.Get("LID.ContextAction.DecreaseTraining", DateUtils.FormatSeconds(byThroneSeconds == null ? 0 : byThroneSeconds.Time, 2));

                            button.Value.button.GetComponent<OneTextHolderComponent>().SetText(buttonText);
                        }
                    }
                }
            }

            // Upgrade and cancel checks run for every room type, training included.
            RoomBase room = _selectedRoom.GetComponent<RoomBase>();
            bool hasUpgradeButton = room.CanGrade();

            if (hasUpgradeButton)
            {
                // A broken room shows Repair instead of Upgrade, but both open the same upgrade
                // dialog.
                mainScreen.EnableButton(_selectedRoom.IsBroken() ? ButtonType.Repair : ButtonType.UpgradeRoom, new List<Action> { OnUpgradeButtonClick });
            }

            // While under construction, Cancel is shown and the force button is priced at once
            // instead of waiting for the next Update.
            bool canCancel = room.IsUnderConstruction();
            if (canCancel)
            {
                mainScreen.EnableButton(ButtonType.CancelGrade, new List<Action> { OnCancelGradeClick });
                UpdateForceButton();
            }

            bool buildingFirstGrade = room.IsBuildingFirstGrade();

            // This is an else-if chain, so at most one type-specific group is added. Some types
            // require the first grade to be built, some require no construction in progress, and
            // the arsenal requires the room not to be broken.
            if (_selectedRoomType == Type.THRONE)
            {
                if (Game.Instance.Location.EditorIsAvailableByThroneRoomGrade())
                {
                    mainScreen.EnableButton(ButtonType.EditLocation, new List<Action> { EditLocation });
                }

                // The throne always shows Customize, greyed out when customizing is not available.
                mainScreen.EnableButton(ButtonType.CustomizeCastle, new List<Action> { CustomizeCastle });
                MainScreen.ContextButton? button = mainScreen.GetContextButton(ButtonType.CustomizeCastle);

                if (button != null)
                {
                    Desaturation.SetDesaturated(button.Value.button.gameObject, !Game.Instance.Location.CustomizeCastleManager.IsCustomizeAvailable());
                }
            }
            else if (_selectedRoomType == Type.ARSENAL &&
                     (!_selectedRoom.IsBroken()))
            {
                mainScreen.EnableButton(ButtonType.Arsenal, new List<Action> { OnArsenalClick });
            }
            else if (_selectedRoomType == Type.HOSPITAL)
            {
                mainScreen.EnableButton(ButtonType.GlobalHealing, new List<Action> { OnGlobalHeallingClick });
            }
            else if ((!buildingFirstGrade) &&
                     _selectedRoomType == Type.SPELL_FACTORY)
            {
                mainScreen.EnableButton(ButtonType.SpellFactory, new List<Action> { OnSpellFactoryClick });
            }
            else if ((!canCancel) &&
                     _selectedRoomType == Type.SPELL_UPGRADE_FACTORY)
            {
                mainScreen.EnableButton(ButtonType.SpellUpgradeFactory, new List<Action> { OnSpellUpgradeFactoryClick });
            }
            else if ((!canCancel) &&
                     _selectedRoomType == Type.WORKSHOP)
            {
                mainScreen.EnableButton(ButtonType.Craft, new List<Action> { OnCraftClick });
            }
            else if ((!buildingFirstGrade) &&
                     _selectedRoomType == Type.CLAN_HALL)
            {
                mainScreen.EnableButton(ButtonType.Clan, new List<Action> { OnClanClick });
                mainScreen.EnableButton(ButtonType.ClanWars, new List<Action> { OnClanWarsClick });
            }
            else if ((!buildingFirstGrade) &&
                     _selectedRoomType == Type.TROPHY_ROOM)
            {
                mainScreen.EnableButton(ButtonType.Trophy, new List<Action> { OnTrophyClick });
            }
            else if ((!buildingFirstGrade) &&
                     _selectedRoomType == Type.GEMSTONE_ROOM)
            {
                mainScreen.EnableButton(ButtonType.Gemstone, new List<Action> { OnGemstoneClick });
            }

            // This runs last because the arrow only attaches to a ForceBuildFree button that is
            // already active in the hierarchy.
            TryShowNavigationToFreeUpgrade();
        }

        /// <summary>
        /// Runs when the training force lock changes. It returns early if the location or main
        /// screen is gone, then recomputes whether any worker can train.
        /// </summary>
        private void OnTrainingForceLockChanged()
        {
            if (!Game.LocationExists())
            {
                return;
            }

            MainScreen mainScreen = Game.Instance.GetMainScreen();

            if (mainScreen == null)
            {
                return;
            }

            if (_selectedRoom.Room.Type == Type.TRAINING)
            {
                TrainingRoomStateHolder training = _selectedRoom.GetTraining();

                if (!_selectedRoom.IsUnderConstruction())
                {
                    List<Unit> workers = _selectedRoom.GetWorkers().ToList();
                    bool canTrainAnyUnit = false;

                    for (int i = 0; i < workers.Count; i++)
                    {
                        Unit worker = workers[i];

                        if (worker.TrainInfo.CanTrainUnitInRoom())
                        {
                            canTrainAnyUnit = true;
                        }
                    }

                    MainScreen.ContextButton? button = mainScreen.GetContextButton(ButtonType.DecreaseTrainingByWathingAds);

                    // With no trainable worker the ads button is removed; otherwise it is only
                    // reordered and re-greyed, never added here.
                    if (!canTrainAnyUnit)
                    {
                        mainScreen.DisableButton(ButtonType.DecreaseTrainingByWathingAds);
                        return;
                    }

                    if (button != null)
                    {
                        button.Value.button.transform.SetAsLastSibling();

                        Desaturation.SetDesaturated(button.Value.button.gameObject, training.DecreaseByAdsNotAvailiable);
                    }
                }
            }
        }

        private void OnDecreaseTrainingClick()
        {
            _selectedRoom.GetTraining().StartWatchingVideoForTimeDecrease();
        }

        /// <summary>
        /// Skips units that already have a button, so a repeated event does not hit the
        /// duplicate-key throw in AddContextButtonForUnit.
        /// </summary>
        private void OnTrainingRoomWorkerAdded(Unit unit)
        {
            MainScreen mainScreen = Game.Instance.GetMainScreen();

            if (!_trainingUnitButtons.ContainsKey(unit))
            {
                AddContextButtonForUnit(unit);
            }

            // The new unit button goes at the end, so the ads button is pushed after it again.
            MainScreen.ContextButton? button = mainScreen.GetContextButton(ButtonType.DecreaseTrainingByWathingAds);

            if (button != null)
            {
                button.Value.button.gameObject.transform.SetAsLastSibling();
            }
        }

        /// <summary>
        /// Instantiates a copy of the collection's speed-up button, sets its stat from the room's
        /// training article, and registers it both on the main screen and in the map.
        /// </summary>
        private void AddContextButtonForUnit(Unit unit)
        {
            TrainingRoomArticle trainingArticle = _selectedRoom.Room.GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext);
            UnitTrainSpeedUpButton button = Object.Instantiate(Main.Instance.SpriteStorages.ContextButtonsCollection.GetButton<UnitTrainSpeedUpButton>());
            button.Init(unit, trainingArticle.Stat);

            Game.Instance.GetMainScreen().AddContextButton(button);
            _trainingUnitButtons.Add(unit, button);
        }

        /// <summary>
        /// Units without a button are ignored; handlers are released before the button object is
        /// destroyed.
        /// </summary>
        private void OnTrainingRoomWorkerRemoved(Unit unit)
        {
            if (_trainingUnitButtons.TryGetValue(unit, out UnitTrainSpeedUpButton button))
            {
                button.ReleaseHandlers();
                _trainingUnitButtons.Remove(unit);
                Object.Destroy(button.gameObject);
            }
        }

        private void OnGlobalHeallingClick()
        {
            Main.Instance.GuiManager.ShowDialog<GlobalHospitalDialog>().Init();
        }

        /// <summary>
        /// Cancelling is delegated to RoomGradeHelper; the null check covers clicks arriving after
        /// OnExit.
        /// </summary>
        private void OnCancelGradeClick()
        {
            if (_selectedRoom == null)
            {
                return;
            }

            RoomGradeHelper helper = new RoomGradeHelper(_selectedRoom);
            helper.TryCancelGrade();
        }

        private void OnSpellUpgradeFactoryClick()
        {
            Main.Instance.GuiManager.ShowDialog<SpellUpgradeFactoryDialog>().Init(_selectedRoom.GetComponent<SpellUpgradeFactoryRoom>());
        }

        private void OnSpellFactoryClick()
        {
            Main.Instance.GuiManager.ShowDialog<SpellFactoryDialog>().Init(_selectedRoom.GetComponent<SpellFactoryRoom>());
        }

        /// <summary>
        /// Context buttons are rebuilt after the base refresh of the main buttons.
        /// </summary>
        public override void RefreshMainButtons()
        {
            base.RefreshMainButtons();
            RefreshContextButtons();
        }

        public override bool ContainsContextButtons()
        {
            return true;
        }

        protected override bool HasMainButtons()
        {
            return true;
        }

        protected override bool SwitchToEditorAllowed()
        {
            return true;
        }

        /// <summary>
        /// The main screen is shown before buttons and room info are placed on it; training events
        /// are subscribed last, after the first button build.
        /// </summary>
        public override void OnEnter()
        {
            base.OnEnter();

            ShowMainScreenOnly();

            RefreshContextButtons();

            Game.Instance.GetMainScreen().ShowRoomInfo(_selectedRoom);

            RoomState roomState = _selectedRoom.GetComponent<RoomState>();
            roomState.Select();

            _startVisibleRooms = Game.Instance.CameraNavigator.CurrentVisibleRoomsCount();

            Main.Instance.Audio.PlaySound(_selectedRoom.Room.SelectSound);

            AddTrainingRoomEvents();
        }

        /// <summary>
        /// Always stops any earlier arrow first, so at most one exists. It skips when this is not
        /// the player's own normal location, the room is not being built, another tutorial is
        /// scheduling, or the free button is missing or inactive.
        /// </summary>
        private void TryShowNavigationToFreeUpgrade()
        {
            TryHideNavigationToFreeUpgrade();

            if (Game.IsNotOurNormalLocation() ||
                !_selectedRoom.IsUnderConstruction() ||
                ScheduledTutorialEntity.IsSchedulingNow())
            {
                // not main location or not building
                return;
            }

            MainScreen.ContextButton? button = Game.Instance.GetMainScreen().GetContextButton(ButtonType.ForceBuildFree);

            if (button == null || !button.Value.button.gameObject.activeInHierarchy)
            {
                return;
            }

            TutorialStep step = TutorialStepBuilder.Create()
                .AddActionShowArrowOnUi(button.Value.button.name, ArrowOrientation.DOWN)
                .Build();

            _navigationToFreeUpgrade = Main.Instance.Session.Tutorial.ScheduleSubtutorial(step);
        }

        private void TryHideNavigationToFreeUpgrade()
        {
            if (_navigationToFreeUpgrade != null)
            {
                _navigationToFreeUpgrade.Stop();
                _navigationToFreeUpgrade = null;
            }
        }

        /// <summary>
        /// Only training rooms have these events; OnExit removes the same three handlers.
        /// </summary>
        private void AddTrainingRoomEvents()
        {
            if (_selectedRoom.Room.Type == Type.TRAINING)
            {
                TrainingRoomStateHolder trHolder = _selectedRoom.GetTraining();
                trHolder.OnWorkerAdded += OnTrainingRoomWorkerAdded;
                trHolder.OnWorkerRemoved += OnTrainingRoomWorkerRemoved;
                trHolder.OnForceLockChanged += OnTrainingForceLockChanged;

            }
        }

        /// <summary>
        /// Returns 0 when the build is free; otherwise the diamond price comes from the build
        /// holder's remaining base seconds for a build process.
        /// </summary>
        private int GetDiamondsToForce()
        {
            if (DataHelper.IsForceBuildForFree(_selectedRoom))
            {
                return 0;
            }

            return MoneyUtils.GetDiamondsToForce(_buildHolder.BaseSecondsLeft(), ProcessType.BUILD_PROCESS);
        }

        public override void DisableContextButtons()
        {
            base.DisableContextButtons();
            _lastForceValue = -1;
        }

        /// <summary>
        /// Called from each Update and once from RefreshContextButtons. The screen is touched only
        /// when the price changes: a repeat of 12 does nothing, while 12 then 0 swaps in the free
        /// button.
        /// </summary>
        private void UpdateForceButton()
        {
            if (_selectedRoom == null || !_selectedRoom.IsUnderConstruction())
            {
                return;
            }

            if (_buildHolder == null)
            {
                _buildHolder = _selectedRoom.GetBuildState();
            }

            int tempDiamondsToForce = GetDiamondsToForce();

            if (_lastForceValue != tempDiamondsToForce)
            {
                _lastForceValue = tempDiamondsToForce;

                MainScreen mainScreen = Game.Instance.GetMainScreen();

                if (mainScreen == null)
                {
                    Log.Logger.Error("MainStateSelectedRoom.UpdateForceButton no screen");
                    return;
                }

                // A zero price means free, so the paid button is replaced by ForceBuildFree; both
                // buttons use the same click handler.
                if (_lastForceValue == 0)
                {
                    mainScreen.DisableButton(ButtonType.ForceBuild);
                    mainScreen.EnableButton(ButtonType.ForceBuildFree, new List<Action> { OnForceBuildClick });
                }
                else
                {
                    mainScreen.DisableButton(ButtonType.ForceBuildFree);
                    mainScreen.EnableButton(ButtonType.ForceBuild, new List<Action> { OnForceBuildClick });
                    mainScreen.SetCost(ButtonType.ForceBuild, ResourceType.DIAMOND, _lastForceValue);
                }
            }
        }

        /// <summary>
        /// Reverses OnEnter: removes the buttons, the arrow and the room info, deselects the room,
        /// unhooks training events and nulls the room reference.
        /// </summary>
        public override void OnExit()
        {
            DisableMainButtons();
            DisableContextButtons();
            TryHideNavigationToFreeUpgrade();
            Game.Instance.GetMainScreen().HideRoomInfo();

            if (_selectedRoom != null)
            {
                _selectedRoom.GetComponent<RoomState>().Deselect();

                if (_selectedRoom.Room.Type == Type.TRAINING)
                {
                    _selectedRoom.GetComponent<TrainingRoomStateHolder>().OnWorkerAdded -= OnTrainingRoomWorkerAdded;
                    _selectedRoom.GetComponent<TrainingRoomStateHolder>().OnWorkerRemoved -= OnTrainingRoomWorkerRemoved;
                    _selectedRoom.GetComponent<TrainingRoomStateHolder>().OnForceLockChanged -= OnTrainingForceLockChanged;
                }

                _selectedRoom = null;
            }
        }

        /// <summary>
        /// On application pause the location returns to the default state.
        /// </summary>
        public override bool SwitchToMainStateDefaultOnApplicationPause => true;

        private void OnInfoClick()
        {
            GuiFactory.ShowRoomInfoDialog(_selectedRoom);
        }

        private void OnUpgradeButtonClick()
        {
            GuiFactory.ShowRoomUpgradeDialog(_selectedRoom);
        }

        /// <summary>
        /// Passes true to ForceBuild; guards against clicks after OnExit.
        /// </summary>
        private void OnForceBuildClick()
        {
            if (_selectedRoom == null)
            {
                return;
            }

            RoomGradeHelper helper = new RoomGradeHelper(_selectedRoom);
            helper.ForceBuild(true);
        }

        private void OnCraftClick()
        {
            GuiFactory.ShowCraftDialog(_selectedRoom);
        }

        private static void OnClanClick()
        {
            Main.Instance.GuiManager.ShowDialog<ClanDialog>().Init();
        }

        private static void OnClanWarsClick()
        {
            Main.Instance.Session.ClanManager.ClanWars.TryOpenMainUi(false);
        }

        private void OnTrophyClick()
        {
            Main.Instance.GuiManager.ShowDialog<TrophiesDialog>().Init();
        }

        private void OnGemstoneClick()
        {
            GemstoneRoomDialog window = Main.Instance.GuiManager.ShowDialog<GemstoneRoomDialog>();
            window.Init(_selectedRoom);
        }

        private void OnArsenalClick()
        {
            Main.Instance.GuiManager.ShowDialog<ArsenalDialog>().Init(_selectedRoom.GetComponent<ArsenalRoom>());
        }

        /// <summary>
        /// Ignores other rooms. A stacked completion goes to the default state; otherwise a fresh
        /// selection of the same room rebuilds its buttons for the new grade.
        /// </summary>
        public override void OnConstructionComplete(RoomBase room, BuildType buildType, bool stacked)
        {
            if (room != _selectedRoom)
            {
                return;
            }

            Game.Instance.Location.StateManager.SetState(stacked ? MainStateDefault.Instance : Create(room));
        }

        /// <summary>
        /// If the selected room is the final room or one of those merged into it, selection moves
        /// to the final room.
        /// </summary>
        public override void OnStacked(List<RoomBase> stackedRooms, RoomBase finalRoom)
        {
            if (finalRoom != _selectedRoom && !stackedRooms.Contains(_selectedRoom))
            {
                return;
            }

            Game.Instance.Location.StateManager.SetState(Create(finalRoom));
        }

        public RoomBase GetSelectedRoom()
        {
            return _selectedRoom;
        }

        public override void Update()
        {
            base.Update();

            UpdateForceButton();
        }

        /// <summary>
        /// Reports true without changing state itself, unlike the shop state, which switches to the
        /// default state first.
        /// </summary>
        public override bool TryForceExitOnShowWindow()
        {
            return true;
        }

    }
}
