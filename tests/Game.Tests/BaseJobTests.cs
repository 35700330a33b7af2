using System;
using System.Linq;
using GameServer;
using Sh;
using Sh.Obstacles;
using Sh.Rooms;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UI;
using Sh.UnityUI;
using Sh.Units;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using RoomType = Sh.Settings.Room.Types.Type;

namespace Game.Tests
{
    /// <summary>
    /// The base and units jobs on the booted game, as the player plays them: a tap goes to the
    /// location's touch handler, a button's press to what the button calls. Each test starts and
    /// ends on the castle's main screen; what a test builds stays for the next ones, so each
    /// takes the castle as it finds it.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class BaseJobTests
    {
        private readonly BootedGame _game;

        public BaseJobTests(BootedGame game)
        {
            _game = game;
        }

        private static BaseLocation Location
        {
            get { return Sh.Game.Instance.Location; }
        }

        private static RoomBase RoomOf(RoomType type)
        {
            return Location.Rooms.FirstOrDefault(room => room.Room.Type == type);
        }

        private static int Gold
        {
            get { return Location.OurResources.Current[ResourceType.GOLD]; }
        }

        /// <summary>
        /// A finger on the unit, held until the drag starts, moved to the world point and lifted
        /// there: the location's touch handler gets the press, the moves and the release.
        /// </summary>
        private void Drag(Unit unit, Vector3 to)
        {
            Camera camera = Sh.Game.Instance.MainCamera;
            Vector2 from = camera.WorldToScreenPoint(unit.GetSkeletonFollower().position), target = camera.WorldToScreenPoint(to);
            EngineHost.Press(0, from);
            Sh.Game.Instance.TouchHandler.OnPointerDown(new PointerEventData(EventSystem.current) { position = from });
            _game.WaitFor(() => Location.GetState() is Sh.LocationState.MainStateDragUnit, 2);
            foreach (Vector2 position in new[] { Vector2.Lerp(from, target, 0.5f), target })
            {
                EngineHost.Press(0, position);
                Sh.Game.Instance.TouchHandler.OnDrag(new PointerEventData(EventSystem.current) { position = position, dragging = true });
                _game.Step(1);
            }
            EngineHost.Release(0);
            Sh.Game.Instance.TouchHandler.OnPointerUp(new PointerEventData(EventSystem.current) { position = target });
            _game.Step(5);
        }

        /// <summary>
        /// What the selected room's upgrade button calls, then the upgrade dialog's button.
        /// </summary>
        private void Upgrade(RoomBase room)
        {
            _game.BackToCastle(3);
            GuiFactory.ShowRoomUpgradeDialog(room).GetComponentInChildren<UpgradeRoomComponent>(true).OnUpgradeClick();
            _game.Step(10);
        }

        /// <summary>
        /// The tutorials the game has started (and maybe finished) in this session.
        /// </summary>
        private static int[] StartedTutorials()
        {
            return TutorialStates().Keys.Select(tutorial => tutorial.Id).ToArray();
        }

        /// <summary>
        /// The tutorials the game has started in this session and the step each is at (none once
        /// finished).
        /// </summary>
        private static System.Collections.Generic.Dictionary<Sh.Settings.Tutorial, TutorialStep> TutorialStates()
        {
            return BootedGame.Field<System.Collections.Generic.Dictionary<Sh.Settings.Tutorial, TutorialStep>>(Main.Instance.Session.Tutorial, "_states");
        }

        [Fact]
        public void RoomUpgradesThroughItsDialogAndIsRefusedWithTooFewResources()
        {
            RoomBase storage = RoomOf(RoomType.STORAGE);
            RoomBase barracks = RoomOf(RoomType.BARRACKS);
            int gold = Gold;
            string mark = BootedGame.Mark();

            Upgrade(storage);
            Assert.Equal(2, storage.Room.Grade);
            Assert.Equal(gold - GameResources.StorageUpgradeGold, Gold);
            _game.WaitFor(() => BootedGame.SentSince(mark, "UPGRADE_ROOM").Count == 1, 5);

            Upgrade(barracks);
            Assert.Equal(1, barracks.Room.Grade);
            Assert.False(barracks.IsUnderConstruction());
            Assert.Equal(gold - GameResources.StorageUpgradeGold, Gold);
            Assert.True(Main.Instance.GuiManager.HasDialog<BuyForResourceDialog>());
            _game.Step(30);
            Assert.Single(BootedGame.SentSince(mark, "UPGRADE_ROOM"));
            _game.BackToCastle(3);
        }

        [Fact]
        public void RoomBoughtFromTheShopIsPlacedAndFinished()
        {
            _game.BackToCastle(3);
            int rooms = Location.Rooms.Count();
            string mark = BootedGame.Mark();
            // The shop card's click.
            RoomGoodEntity good = DataHelper.Shop.GetAllGoods().OfType<RoomGoodEntity>().First();
            good.TryPurchase();
            _game.Step(5);
            if (RoomOf(RoomType.HOSPITAL) != null)
            {
                // The hospital's test bought it before: the throne allows no second.
                Assert.NotEqual("MainStatePurchaseRoom", Location.GetState().GetType().Name);
                _game.BackToCastle(3);
                return;
            }
            Assert.Equal("MainStatePurchaseRoom", Location.GetState().GetType().Name);

            Room proto = good.GetRoom();
            Vector3 spot = Location.Rooms.GetPositionsForNewRoom(proto).First();
            _game.Tap(spot + new Vector3(proto.CellSize * proto.StackSize, 1f));
            RoomBase hospital = RoomOf(RoomType.HOSPITAL);
            Assert.Equal(rooms + 1, Location.Rooms.Count());
            Assert.Equal(spot, hospital.transform.position);
            Assert.True(hospital.IsUnderConstruction());
            _game.WaitFor(() => BootedGame.SentSince(mark, "BUY_ROOM").Count == 1, 5);
            _game.WaitFor(() => !hospital.IsUnderConstruction(), GameResources.HospitalBuildTime + 5);
            _game.BackToCastle(3);
        }

        [Fact]
        public void RoomWhoseGraphicsFailToDownloadKeepsItsPlaceholderAndEndsLoading()
        {
            var room = new GameObject("room_without_graphics");
            var loader = room.AddComponent<RoomGraphicLoader>();
            loader.Init("NoSuchRoom", GameResources.RoomCellSize);
            bool loaded = false;
            loader.loadedEvent += sender => loaded = true;
            _game.WaitFor(() => loaded, 10, "the room's loading ended");
            Assert.Equal(1, room.transform.childCount);
            UnityEngine.Object.Destroy(room);
            _game.Step(1);
        }

        [Fact]
        public void RoomMovedInTheEditorStaysMovedAfterTheEditorIsClosedAndOpenedAgainAndAStackAndUnstackAreApplied()
        {
            RoomBase throne = RoomOf(RoomType.THRONE);
            while (throne.Room.Grade < GameResources.MaxThroneGrade)
            {
                Upgrade(throne);
            }
            _game.BackToCastle(3);
            Assert.True(Location.EditorIsAvailableByThroneRoomGrade());
            // Two rooms of a kind whose joined size the settings hold.
            RoomBase[] pair = Location.Rooms.SelectMany(a => Location.Rooms.Where(b => b != a && b.Room.Id == a.Room.Id && b.Room.Grade == a.Room.Grade
                && DataHelper.HasRoom(a.Room.Id, a.Room.Grade, a.Room.StackSize + b.Room.StackSize)).Select(b => new[] { a, b })).First();
            LocationEditor editor = Location.Editor;
            // The throne's edit button.
            editor.Open();
            RoomBase workshop = RoomOf(RoomType.WORKSHOP);
            RoomBase copy = Location.Rooms.GetFakeRooms().First(room => room.Id == workshop.Id);
            Vector3 from = copy.transform.position;
            // The copy taken off and placed again, on the free spot farthest from it.
            editor.ExtractRoom(copy, false, true);
            editor.StartPlacingRoom(copy.Room, false);
            Vector3 spot = Location.Rooms.GetPositionsForNewRoom(copy.Room, true).OrderByDescending(position => (position - from).sqrMagnitude).First();
            _game.Tap(spot + new Vector3(copy.Room.CellSize * copy.Room.StackSize, 2f));
            Assert.Equal(spot, copy.transform.position);

            editor.Close();
            Assert.Equal(from, workshop.transform.position);
            editor.Open();
            copy = Location.Rooms.GetFakeRooms().First(room => room.Id == workshop.Id);
            Assert.Equal(spot, copy.transform.position);

            // The copies of the two rooms: the second placed beside the first stacks with it; the
            // stacked copy is then unstacked.
            pair = pair.Select(room => Location.Rooms.GetFakeRoomById(room.Id)).ToArray();
            int size = pair[0].Room.StackSize + pair[1].Room.StackSize;
            Vector3 at = pair[0].transform.position;
            editor.ExtractRoom(pair[1], false, true);
            editor.StartPlacingRoom(pair[1].Room, false);
            Vector3 beside = Location.Rooms.GetPositionsForNewRoom(pair[1].Room, true)
                .First(p => p.y == at.y && (p.x == at.x + pair[0].GetWidthInMeters() || p.x + pair[1].GetWidthInMeters() == at.x));
            _game.Tap(beside + new Vector3(pair[1].Room.CellSize * pair[1].Room.StackSize, 2f));
            // Closed and opened again between the two: the unstack follows the saved stack.
            editor.Close();
            editor.Open();
            editor.UnstackRoom(Location.Rooms.GetFakeRooms().First(room => room.Room.Id == pair[0].Room.Id && room.Room.StackSize == size));
            _game.Step(5);
            Func<System.Collections.Generic.IEnumerable<RoomBase>, string> layout = rooms => string.Join("; ", rooms
                .Select(room => room.Room.Id + " g" + room.Room.Grade + " s" + room.Room.StackSize + " at " + room.transform.position).OrderBy(line => line));
            string copiesLayout = layout(Location.Rooms.GetFakeRooms());

            string mark = BootedGame.Mark();
            editor.Apply();
            Assert.False(editor.IsActive);
            Assert.Equal(spot, workshop.transform.position);
            Assert.Equal(copiesLayout, layout(Location.Rooms));
            _game.WaitFor(() => BootedGame.SentSince(mark, "APPLY_EDITOR_CHANGES").Count == 1, 5);
            string request = BootedGame.LogSince(mark);
            Assert.Matches(@"\bstack \{", request);
            Assert.Matches(@"\bunstack \{", request);
            Assert.Equal(new[] { "1", "2" }, System.Text.RegularExpressions.Regex.Matches(request, @"\border: (\d+)").Select(match => match.Groups[1].Value).OrderBy(order => order));
            _game.BackToCastle(3);
        }

        [Fact]
        public void SettlerIsAcceptedIntoTheTrainingRoomTrainsAndTheProductionIsCollected()
        {
            // A unit tapped shows its info dialog, closed it leaves the unit on the location. A unit
            // that wishes (an idle castle's units may) shows its wish instead, and the first tap on
            // a room whose production is ready collects it.
            _game.BackToCastle(3);
            Unit tapped = Location.Rooms.OrderBy(room => room.Room.Type != RoomType.BARRACKS).SelectMany(room => room.GetWorkers()).First(unit => unit.GetComponent<WishComponent>() == null || unit.GetComponent<WishComponent>().IsDestroyed());
            _game.Tap(tapped.GetSkeletonFollower().position);
            if (!Main.Instance.GuiManager.HasDialog<UnitInfoDialog>())
            {
                _game.Tap(tapped.GetSkeletonFollower().position);
            }
            Assert.True(Main.Instance.GuiManager.HasDialog<UnitInfoDialog>());
            _game.BackToCastle(3);
            Assert.True(tapped != null && Location.Units.Contains(tapped));

            // The living room's next grade houses more units: settlers come to the gate.
            RoomBase living = RoomOf(RoomType.LIVING_ROOM);
            int units = Location.Units.Count();
            Upgrade(living);
            _game.WaitFor(() => Location.Units.Count() > units, 20);
            Unit settler = Location.Units.First(unit => unit.InQueue);

            // Dragged from the gate into the training room, where it trains.
            RoomBase training = RoomOf(RoomType.TRAINING);
            string mark = BootedGame.Mark();
            Drag(settler, training.GetCenter());
            Assert.True(settler != null && !settler.InQueue);
            Assert.Contains(settler, training.GetWorkers());
            _game.WaitFor(() => BootedGame.SentSince(mark, "MOVE_UNIT_TO_ROOM").Count == 1, 5);
            _game.WaitFor(() => settler.GetComponent<global::Units.TrainingCompleteComponent>() != null, GameResources.TrainSeconds + 5);
            int fighter = settler.GetStats().GetBase(UnitStat.FIGHTER).RoundedInt();
            mark = BootedGame.Mark();
            _game.Tap(settler.GetSkeletonFollower().position);
            Assert.Equal(fighter + 1, settler.GetStats().GetBase(UnitStat.FIGHTER).RoundedInt());
            _game.WaitFor(() => BootedGame.SentSince(mark, "TRAINING_COMPLETE").Count == 1, 5);

            // The production room's gold, collected with a tap on the room.
            _game.BackToCastle(3);
            RoomBase production = RoomOf(RoomType.PRODUCTION);
            _game.WaitFor(() => production.GetResourceProducer().IsReadyToCollect(), GameResources.ProductionInterval + 5);
            int gold = Gold;
            mark = BootedGame.Mark();
            _game.Tap(production.GetCenter());
            Assert.True(Gold > gold);
            _game.WaitFor(() => BootedGame.SentSince(mark, "COLLECT_RESOURCES").Count == 1, 5);
            _game.BackToCastle(3);
        }

        [Fact]
        public void UnitsAnimationGoesOnAndItsColourShowsAfterItsLookIsSetAgain()
        {
            _game.BackToCastle(3);
            Unit unit = Location.Units.First(candidate => !candidate.InQueue);
            var animation = unit.GetComponent<Sh.Animations.SkeletonAnimationComponent>();
            var spine = unit.GetComponent<Spine.Unity.SkeletonAnimation>();
            // The fun animation that a fulfilled wish plays (an Essential one), then the look set
            // again, as a change of weapon sets it: the fun animation plays on, completes and hands
            // over to the next.
            animation.SetAnimationImmediately(WishComponent.CreateFunAnimation(unit, false));
            animation.SetVisualState(Sh.Animations.SkeletonVisualState.CreateFromUnit(unit, true));
            _game.Step(1);
            Assert.Equal("fun", spine.state.GetCurrent(0)?.Animation.name);
            _game.WaitFor(() => animation.GetCurrentAnimationData().Name != "fun", 3, "the fun animation completed");
            // A flash's colour goes on the skeleton that the renderer draws.
            animation.SetColor(Color.red);
            Assert.Equal(Color.red, spine.skeleton.GetColor());
            animation.SetColor(Color.white);
            _game.BackToCastle(3);
        }

        [Fact]
        public void UnitWearsStoredEquipmentAndTheWorkshopCraftsMore()
        {
            _game.BackToCastle(3);
            // A stored sword dropped on a unit.
            Unit unit = RoomOf(RoomType.BARRACKS).GetWorkers().First();
            var sword = Location.Storage.Equipments.First(equipment => equipment.Description.Type == EquipmentType.WEAPON_EQUIPMENT);
            int swords = Location.Storage.Equipments.Count(equipment => equipment.Description.Id == sword.Description.Id);
            string mark = BootedGame.Mark();
            MoveEquipmentToUnitOperator.Perform(unit, sword, 1);
            Assert.NotNull(unit.GetEquipmentContainer().FindEquipment(EquipmentType.WEAPON_EQUIPMENT));
            Assert.Equal(swords - 1, Location.Storage.Equipments.Count(equipment => equipment.Description.Id == sword.Description.Id));
            _game.WaitFor(() => BootedGame.SentSince(mark, "EQUIP_UNIT").Count == 1, 5);

            // The workshop crafts a sword: started from its dialog, collected with a tap on it.
            RoomBase workshop = RoomOf(RoomType.WORKSHOP);
            var holder = workshop.GetComponent<WorkshopRoomStateHolder>();
            var element = holder.ActiveCraftRules.ElementGroupsList[0].ElementsList.First(item => item.Id == sword.Description.Id);
            int gold = Gold;
            GuiFactory.ShowCraftDialog(workshop, element).OnStartCraftClicked();
            Assert.True(holder.IsCraftPerformed());
            Assert.Equal(gold - element.CraftResources.ValuesList[0].Value, Gold);
            _game.BackToCastle(3);
            _game.WaitFor(holder.CanCollectCraft, GameResources.CraftSeconds + 5);
            _game.Tap(workshop.GetCenter());
            _game.WaitFor(() => !holder.HasActiveCraftElement(), 5);
            Assert.Equal(swords, Location.Storage.Equipments.Count(equipment => equipment.Description.Id == sword.Description.Id));
            _game.BackToCastle(3);
        }

        [Fact]
        public void HeroComesWithTheThroneOnceAPointIsWonAndItsRelicGrowsForTheTokensWon()
        {
            // A won PvE point is passed (the weak one, unless won before); its reward holds warrior
            // tokens.
            if (!Main.Instance.Session.TravelMap.PvE.IsTravelPointPassed(GameResources.WeakPointId))
            {
                var battles = new BattleJobTests(_game);
                battles.Attack(GameResources.WeakPointId);
                Assert.Equal(BattleResultType.WIN, battles.PlayToTheEnd().Result);
                Assert.True(Main.Instance.Session.TravelMap.PvE.IsTravelPointPassed(GameResources.WeakPointId));
            }
            // The throne's construction brings the hero (a throne grown before came with it).
            RoomBase throne = RoomOf(RoomType.THRONE);
            if (!Location.Heroes.HasHero())
            {
                Upgrade(throne);
            }
            _game.WaitFor(() => Location.Heroes.HasHero(), 5);

            // A tap where the hero walks opens its dialog.
            _game.BackToCastle(3);
            _game.Tap(UnityEngine.Object.FindObjectOfType<Sh.Heroes.HeroObjectOnLocation>().transform.position + new Vector3(0, 1f));
            var heroDialog = BootedGame.Dialog<Sh.UnityUI.Dialogs.Heroes.HeroMainDialog.HeroDialog>();
            Assert.NotNull(heroDialog);

            // The relic it wears, pressed on the constellation map: its upgrade dialog. A level for
            // the tokens won; the next costs more than are left, which the game refuses.
            var relic = Location.Heroes.GetHero().GetSlots().GetAllRelicsInSlots().Single().GetBaseItem();
            var upgrade = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.Dialogs.Heroes.Upgrade.HeroConstellationItemUpgradeDialog>();
            upgrade.Init(new Sh.UnityUI.Dialogs.Heroes.Upgrade.HeroConstellationItemUpgradeDialogViewModel(relic,
                BootedGame.Field<Sh.UnityUI.Dialogs.Heroes.HeroMainDialog.IHeroDialogController>(heroDialog, "_controller")));
            var page = BootedGame.Field<Sh.UnityUI.Dialogs.Heroes.Upgrade.HeroConstellationItemUpgradeMainPage>(upgrade, "_mainPage");
            Func<int> tokens = () => Location.OurResources.Current[ResourceType.HERO_TOKEN_WARRIOR];
            int level = relic.GetCurrentLevel(), before = tokens();
            Assert.True(before >= GameResources.RelicUpgradeTokens);
            string mark = BootedGame.Mark();
            page.OnUpgradeClick();
            Assert.Equal(level + 1, relic.GetCurrentLevel());
            Assert.Equal(before - GameResources.RelicUpgradeTokens, tokens());
            _game.WaitFor(() => BootedGame.SentSince(mark, "UPGRADE_CONSTELLATION_ITEM").Count == 1, 5);
            Assert.True(tokens() < relic.GetUpgradePrice()[ResourceType.HERO_TOKEN_WARRIOR]);
            page.OnUpgradeClick();
            Assert.Equal(level + 1, relic.GetCurrentLevel());
            // The message shows once those before it have.
            _game.WaitFor(() => BootedGame.Messages().Contains("LID.Hero.NotEnoughTokens.Warrior"), 5);
            _game.Step(30);
            Assert.Single(BootedGame.SentSince(mark, "UPGRADE_CONSTELLATION_ITEM"));
            _game.BackToCastle(3);
        }

        /// <summary>
        /// A location's heroes whose hero the test sets.
        /// </summary>
        private class LocationHeroes : Sh.Heroes.ILocationHeroManager
        {
            public Sh.Heroes.IHeroData Hero;

            public LockableVoidEvent OnHeroChanged { get; } = new LockableVoidEvent();

            public Sh.Heroes.IHeroData GetHero() { return Hero; }

            public Sh.Heroes.IHeroesStorage GetStorage() { throw new NotSupportedException(); }

            public void OpenHeroDialog() { throw new NotSupportedException(); }

            public bool HasHero() { return Hero != null; }

            public void SetEditorState(bool editorEnabled) { throw new NotSupportedException(); }
        }

        [Fact]
        public void UnitsStatsAreBuiltAgainForTheLocationsNewHeroAndLeaveTheOldOne()
        {
            var old = Sh.Heroes.HeroData.CreateInitialHero();
            var heroes = new LocationHeroes { Hero = old };
            var container = new Sh.Units.Stats.LocationHeroModifiedUnitStatsContainer(heroes);
            container.Init(Location.Units.First());
            var stats = container.GetOrCreate();
            Assert.NotNull(BootedGame.Field<Action>(old, "RelicSlotsChanged"));

            heroes.Hero = Sh.Heroes.HeroData.CreateInitialHero();
            heroes.OnHeroChanged.Call();
            Assert.NotSame(stats, container.GetOrCreate());
            Assert.Null(BootedGame.Field<Action>(old, "RelicSlotsChanged"));
            Assert.NotNull(BootedGame.Field<Action>(heroes.Hero, "RelicSlotsChanged"));
            container.Dispose();
        }

        [Fact]
        public void NewPlayersTutorialStartsWithTheGameAndAnotherWhenTheThroneGrows()
        {
            // The tutorials' state came before the location with no step yet: the new player's
            // tutorial started as the game's init completed, before anything was open, and ended.
            Assert.Null(TutorialStates().Single(state => state.Key.Id == 2).Value);
            // The throne's second grade is the trigger of the next one.
            RoomBase throne = RoomOf(RoomType.THRONE);
            if (throne.Room.Grade < 2)
            {
                Upgrade(throne);
            }
            _game.WaitFor(() => StartedTutorials().Contains(3), 10);
            _game.BackToCastle(3);
        }

        [Fact]
        public void ObstacleIsRemovedOnceItsTimeIsUp()
        {
            _game.BackToCastle(3);
            ObstacleBase obstacle = Location.Obstacles.GetAllObstacles().First();
            int count = Location.Obstacles.GetAllObstacles().Count, gold = Gold;
            string mark = BootedGame.Mark();
            // The selected obstacle's remove button.
            new ObstacleWorkHelper(obstacle.gameObject).RemoveObstacle();
            Assert.Equal(gold - obstacle.Obstacle.RemovePrice.ValuesList[0].Value, Gold);
            _game.WaitFor(() => BootedGame.SentSince(mark, "REMOVE_OBSTACLE").Count == 1, 5);
            _game.WaitFor(() => obstacle.GetComponent<RemoveStateHolder>().IsReadyToRemove(), obstacle.Obstacle.RemoveTime + 5);
            mark = BootedGame.Mark();
            _game.Tap(obstacle.GetCenter());
            Assert.Equal(count - 1, Location.Obstacles.GetAllObstacles().Count);
            _game.WaitFor(() => BootedGame.SentSince(mark, "REMOVING_OBSTACLE_COMPLETE").Count == 1, 5);
            _game.BackToCastle(3);
        }
    }
}
