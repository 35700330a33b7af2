using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using Sh;
using Sh.Rooms;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.Units;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using RoomType = Sh.Settings.Room.Types.Type;

namespace Game.Tests
{
    /// <summary>
    /// The units' care on the booted game, as the player plays it: breeding in the living room
    /// (the rooms group's), builders and names, wishes, disenchanting and looks (the care group's).
    /// Each takes the castle as the other tests leave it and ends on the castle's main screen.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class CareJobTests
    {
        private readonly BootedGame _game;

        public CareJobTests(BootedGame game)
        {
            _game = game;
        }

        private static BaseLocation Location
        {
            get { return Sh.Game.Instance.Location; }
        }

        /// <summary>
        /// Waits for the game to have sent one request of the type since the mark (requests go in
        /// packs, a moment later).
        /// </summary>
        private void WaitForOneSent(string mark, string requestType, Func<string, bool> which = null)
        {
            _game.WaitFor(() => BootedGame.SentSince(mark, requestType).Count(which ?? (request => true)) == 1, 5, "one " + requestType + " sent");
        }

        /// <summary>
        /// A finger on the unit, held until the drag takes it, moved to the world point (taken
        /// again at each move: the camera follows the drag) and lifted there: the location's touch
        /// handler gets the press, the moves and the release. Where the press takes a unit
        /// standing on it, the finger goes down again.
        /// </summary>
        private void Drag(Unit unit, Vector3 to)
        {
            Camera camera = Sh.Game.Instance.MainCamera;
            for (int tries = 0; tries < 4; tries++)
            {
                Vector2 from = camera.WorldToScreenPoint(unit.GetSkeletonFollower().position), target;
                EngineHost.Press(0, from);
                Sh.Game.Instance.TouchHandler.OnPointerDown(new PointerEventData(EventSystem.current) { position = from });
                _game.StepUntil(() => Location.GetState() is Sh.LocationState.MainStateDragUnit, 100);
                var drag = Location.GetState() as Sh.LocationState.MainStateDragUnit;
                for (int step = 1; step <= 4; step++)
                {
                    target = camera.WorldToScreenPoint(to);
                    Vector2 position = Vector2.Lerp(from, target, step / 4f);
                    EngineHost.Press(0, position);
                    Sh.Game.Instance.TouchHandler.OnDrag(new PointerEventData(EventSystem.current) { position = position, dragging = true });
                    _game.Step(1);
                }
                target = camera.WorldToScreenPoint(to);
                EngineHost.Release(0);
                Sh.Game.Instance.TouchHandler.OnPointerUp(new PointerEventData(EventSystem.current) { position = target });
                _game.Step(10);
                _game.BackToCastle();
                if (drag != null && drag.Unit == unit)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// The rooms the units work in now (null for none).
        /// </summary>
        private static Dictionary<Unit, RoomBase> RoomsOf(IEnumerable<Unit> units)
        {
            return units.ToDictionary(unit => unit, unit => unit.GetWorker().CurrentWorkingRoom == null ? null : unit.GetWorker().CurrentWorkingRoom.GetRoom());
        }

        /// <summary>
        /// The units dragged back to the rooms they worked in, for the tests after.
        /// </summary>
        private void DragBack(Dictionary<Unit, RoomBase> rooms)
        {
            foreach (KeyValuePair<Unit, RoomBase> unit in rooms.Where(each => each.Value != null && !each.Value.GetWorkers().Contains(each.Key)))
            {
                Drag(unit.Key, unit.Value.GetCenter());
            }
        }

        [Fact]
        public void ALostBattlesWoundedAreHealedInTheHospital_AnAttackWithThemIsWarnedOf()
        {
            _game.BackToCastle();
            RoomBase hospital = Location.Rooms.FirstOrDefault(room => room.Room.Type == RoomType.HOSPITAL);
            if (hospital == null)
            {
                // Bought from the shop: its card, a tap on the free spot.
                RoomGoodEntity good = DataHelper.Shop.GetAllGoods().OfType<RoomGoodEntity>().First(each => each.GetRoom().Type == RoomType.HOSPITAL);
                good.TryPurchase();
                _game.Step(5);
                Vector3 spot = Location.Rooms.GetPositionsForNewRoom(good.GetRoom()).First();
                _game.Tap(spot + new Vector3(good.GetRoom().CellSize * good.GetRoom().StackSize, 1f));
                hospital = Location.Rooms.First(room => room.Room.Type == RoomType.HOSPITAL);
            }
            _game.WaitFor(() => !hospital.IsUnderConstruction(), GameResources.HospitalBuildTime + 5, "the hospital built");
            // Its info: a slot for each of its places (the dialog reads its heal settings).
            Sh.UI.GuiFactory.ShowRoomInfoDialog(hospital);
            _game.Step(5);
            Assert.Equal(hospital.Room.MaxWorkers, BootedGame.Field<System.Collections.IDictionary>(BootedGame.Dialog<Scripts.UnityUI.Dialogs.HospitalRoomInfoDialog>(), "_slots").Count);
            _game.BackToCastle();

            // Two grown units in the barracks lose the strong point: they come home wounded.
            RoomBase barracks = Location.Rooms.First(room => room.Room.Type == RoomType.BARRACKS);
            foreach (Unit unit in Location.Units.Where(unit => !unit.InQueue && !unit.IsChild() && !unit.IsPregnant() && !barracks.GetWorkers().Contains(unit)).ToList())
            {
                if (barracks.GetWorkers().Count() < 2)
                {
                    Drag(unit, barracks.GetCenter());
                }
            }
            List<int> squad = barracks.GetWorkers().Select(unit => unit.Id).ToList();
            _game.PressAttack(GameResources.StrongPointId);
            _game.AnswerWarningsYes();
            _game.WaitFor(() => Main.Instance.ScreenManager.IsCurrentScreen<Sh.UnityUI.Screens.BattleEndScreen>(), 120, "the battle's end");
            Main.Instance.ScreenManager.GetScreen<Sh.UnityUI.Screens.BattleEndScreen>().BackClicked();
            _game.WaitFor(() => !Main.Instance.BattleState.IsInBattle() && Main.Instance.SceneController.IsGameInitComplete && Sh.Game.IsOurNormalLocation(), 120, "back in the castle");
            _game.BackToCastle();
            List<Unit> wounded = squad.Select(id => Location.Units.GetUnitById(id)).Where(unit => unit != null && unit.GetStats().Helper().IsDamaged()).ToList();
            Assert.NotEmpty(wounded);

            // The mistake: a point attacked with the wounded: the game warns, No: nothing sent.
            string mark = BootedGame.Mark();
            _game.PressAttack(BootedGame.FarmPoint());
            _game.Step(2);
            string unhealthy = Localization.Get("LID.TravelInfoDialog.Units.Unhealthy");
            var warning = BootedGame.Dialog<SimpleDialog>();
            if (warning != null && BootedGame.Field<Text>(warning, "_infoText").text != unhealthy)
            {
                // A squad short of the barracks' places: yes.
                warning.OnYesButton();
                _game.StepUntil(() => BootedGame.Dialog<SimpleDialog>() != null, 2);
                warning = BootedGame.Dialog<SimpleDialog>();
            }
            Assert.Equal(unhealthy, BootedGame.Field<Text>(warning, "_infoText").text);
            warning.OnNoButton();
            _game.Step(10);
            Assert.False(Main.Instance.BattleState.IsInBattle());
            Assert.Empty(BootedGame.SentSince(mark, "ATTACK_PVE_POINT"));
            _game.BackToCastle();

            // The wounded dragged into the hospital (the castle's, loaded anew after the battle),
            // where they heal.
            hospital = Location.Rooms.First(room => room.Room.Type == RoomType.HOSPITAL);
            Dictionary<Unit, RoomBase> rooms = RoomsOf(wounded);
            foreach (Unit unit in wounded.Take(hospital.Room.MaxWorkers))
            {
                Drag(unit, hospital.GetCenter());
                Assert.Contains(unit, hospital.GetWorkers());
            }
            _game.WaitFor(() => wounded.All(unit => !unit.GetStats().Helper().IsDamaged()), 20, "the wounded healed");
            DragBack(rooms);
        }

        [Fact]
        public void TwoMenMakeNoPair_AManAndAWomanHaveAChild()
        {
            _game.BackToCastle();
            RoomBase living = Location.Rooms.First(room => room.Room.Type == RoomType.LIVING_ROOM);
            LivingRoomStateHolder holder = living.GetLivingRoom();
            List<Unit> grown = Location.Units.Where(unit => !unit.InQueue && !unit.IsChild() && !unit.IsPregnant()).ToList();
            List<Unit> men = grown.Where(unit => unit.Sex == Sex.MALE).Take(2).ToList();
            Unit woman = grown.First(unit => unit.Sex == Sex.FEMALE);
            Dictionary<Unit, RoomBase> rooms = RoomsOf(men.Concat(new[] { woman }));

            // The mistake: two men dragged into the living room make no pair; nothing of breeding is sent.
            string mark = BootedGame.Mark();
            foreach (Unit man in men)
            {
                Drag(man, living.GetCenter());
            }
            _game.Step(30);
            Assert.All(men, man => Assert.Contains(man, living.GetWorkers()));
            Assert.Empty(holder.GetBreedersPairs());
            Assert.Empty(BootedGame.SentSince(mark, "PREGNANCY_STATUS"));

            // A woman dragged in: she and a man pair, breed and she is pregnant, as the server's
            // answer times it; her birth bubble tapped: the child the server sends is born.
            Drag(woman, living.GetCenter());
            _game.WaitFor(woman.IsPregnant, 15, "the pair's pregnancy");
            PregnancyComponent pregnancy = woman.GetPregnancy();
            _game.WaitFor(pregnancy.HasClickActivity, GameResources.PregnancySeconds + 10, "the birth bubble");
            int units = Location.Units.Count();
            mark = BootedGame.Mark();
            pregnancy.RealizeClickActivity();
            Assert.NotNull(BootedGame.Dialog<ChildBornDialog>());
            _game.WaitFor(() => Location.Units.Count() == units + 1, 5, "the newborn");
            Assert.True(Location.Units.OrderBy(unit => unit.Id).Last().IsChild());
            WaitForOneSent(mark, "EXTRACT_CHILD");
            _game.BackToCastle();
            DragBack(rooms);
        }

        private static int Diamonds
        {
            get { return Location.OurResources.Current[ResourceType.DIAMOND]; }
        }

        [Fact]
        public void BuildersAreBoughtTillTheDiamondsFallShort_AUnitIsRenamed_AnEmptyNameIsRefused()
        {
            _game.BackToCastle();
            // The builders' counter's add button shows the builders' offer; its buy button buys a
            // builder for the settings' diamonds while they pay for it, then is refused.
            ((WorkersPanel) UnityEngine.Object.FindObjectsOfType(typeof(WorkersPanel), true).First()).ShowOffer();
            _game.Step(5);
            int bought = 0;
            for (bool refused = false; !refused;)
            {
                var offer = BootedGame.Dialog<BuyWorkerDialog>();
                Assert.NotNull(offer);
                int workers = Location.WorkersCount, diamonds = Diamonds, price = DataHelper.GetPriceForBuyWorker(workers);
                string mark = BootedGame.Mark();
                offer.OnBuyButtonClicked();
                _game.Step(10);
                refused = price > diamonds;
                Assert.Equal(refused ? workers : workers + 1, Location.WorkersCount);
                Assert.Equal(refused ? diamonds : diamonds - price, Diamonds);
                if (refused)
                {
                    Assert.Empty(BootedGame.SentSince(mark, "BUY_WORKER"));
                }
                else
                {
                    WaitForOneSent(mark, "BUY_WORKER");
                }
                bought += refused ? 0 : 1;
            }
            Assert.True(bought > 0);
            _game.BackToCastle();

            // A unit's dialog (a tap on the unit), its info tooltip's "change name", the name typed
            // and submitted; then only spaces, which the game refuses.
            Unit unit = Location.Units.First(each => !each.InQueue && !each.IsChild());
            foreach (string name in new[] { "Sir " + unit.UnitName, "   " })
            {
                string before = unit.UnitName, mark = BootedGame.Mark();
                var dialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
                dialog.Init(unit);
                _game.Step(5);
                dialog.OnShowUnitInfoTooltip();
                _game.Step(5);
                UnityEngine.Object.FindObjectsOfType(typeof(UnitInfoTooltip), false).Cast<UnitInfoTooltip>().Last().OnClickChangeName();
                BootedGame.Field<InputField>(dialog, "_unitName").text = name;
                dialog.OnUnitNameSubmitted();
                _game.Step(10);
                bool empty = name.Trim().Length == 0;
                Assert.Equal(empty ? before : name, unit.UnitName);
                if (empty)
                {
                    Assert.Empty(BootedGame.SentSince(mark, "SET_UNIT_NAME"));
                    Assert.Contains("LID.UnitName.CharactersLimit", BootedGame.Messages());
                }
                else
                {
                    WaitForOneSent(mark, "SET_UNIT_NAME", request => request.Contains(name));
                }
                _game.BackToCastle();
            }
        }

        [Fact]
        public void AnIdleCastlesUnitsWish_APaidWishIsFulfilled_AnUnpaidOneRefused_OneRunsOut()
        {
            _game.BackToCastle();
            Func<WishComponent, int> left = wish => BootedGame.Field<Sh.ServerInteraction.WishEntry>(wish, "_wishEntry").StartTime + BootedGame.Field<Sh.ServerInteraction.WishEntry>(wish, "_wishEntry").Duration - GameTime.ServerTime;
            Func<WishComponent, bool> payable = wish => Location.OurResources.HasEnoughResources(ResourcesCollection.CreateFromData(BootedGame.Field<Wish>(wish, "_wish").Cost));
            Func<List<WishComponent>> wishes = () => Location.Units.Select(unit => unit.GetComponent<WishComponent>()).Where(wish => wish != null && !wish.IsDestroyed() && left(wish) > 5).ToList();
            // The castle left idle: the server's wishes come once the player has done nothing for
            // a while (a new round once the last is over).
            Assert.True(_game.StepUntil(() => wishes().Any(payable) && wishes().Any(wish => !payable(wish)), 18000), "a wish the player can pay and one he cannot: wishes "
                + string.Join(", ", Location.Units.Where(unit => unit.GetComponent<WishComponent>() != null).Select(unit => unit.Id + ": " + BootedGame.Field<Wish>(unit.GetComponent<WishComponent>(), "_wish").Id
                    + " " + left(unit.GetComponent<WishComponent>()) + " s left")) + "; gold " + Location.OurResources.Current[ResourceType.GOLD]
                + "; active " + Main.Instance.Session.Wishes.GetActiveWishes().Count + "; units " + string.Join(", ", Location.Units.Select(unit => unit.Id + (unit.InQueue ? " queued" : ""))));
            WishComponent paid = wishes().Where(payable).OrderBy(left).Last(), unpaid = wishes().First(wish => !payable(wish));

            // The paid wish's bubble tapped: its cost paid, the server told.
            int gold = Location.OurResources.Current[ResourceType.GOLD];
            string mark = BootedGame.Mark();
            BootedGame.Field<Sh.UnityUI.LocationObjectsElements.UnitPhrase>(paid, "_phrase").Bubble.OnClick();
            _game.Step(10);
            Assert.True(paid == null || paid.IsDestroyed());
            Assert.Equal(gold - GameResources.WishGold, Location.OurResources.Current[ResourceType.GOLD]);
            WaitForOneSent(mark, "WISH_SUCCESS");

            // The mistake: the bubble of a wish the player cannot pay: the game's dialog, nothing sent.
            mark = BootedGame.Mark();
            BootedGame.Field<Sh.UnityUI.LocationObjectsElements.UnitPhrase>(unpaid, "_phrase").Bubble.OnClick();
            _game.Step(10);
            Assert.NotNull(BootedGame.Dialog<SimpleDialog>());
            Assert.False(unpaid.IsDestroyed());
            Assert.Empty(BootedGame.SentSince(mark, "WISH_SUCCESS"));
            _game.BackToCastle();

            // A wish left to run out fails.
            int frame = 0;
            bool failed = false;
            _game.WaitFor(() => failed |= ++frame % 30 == 0 && BootedGame.SentSince(mark, "WISH_FAIL").Count > 0, GameResources.LongWishSeconds + 5, "a failed wish");
        }

        /// <summary>
        /// The storage (the main screen's Storage button), the inventory's tab, the item's cell
        /// tapped.
        /// </summary>
        private void TapStored(StoredItem item, InventoryPageControl.InventoryTab tab)
        {
            _game.BackToCastle();
            Sh.Game.Instance.GetMainScreen().GetContextButton(ButtonType.Storage).Value.button.OnPointerClick(null);
            _game.Step(5);
            var storage = BootedGame.Dialog<StorageDialog>();
            BootedGame.Field<IDictionary<int, PageControlTab>>(storage.GetComponentsInChildren<InventoryPageControl>(true).First(), "tabs").Values
                .First(each => Equals(each.GetIdentifierData(), tab)).OnClick();
            _game.Step(5);
            // The list scrolled to the item (its view holds as many cells as fit).
            Sh.UnityUI.Inventory.InventoryCarousel list = storage.GetComponentsInChildren<Sh.UnityUI.Inventory.InventoryCarousel>(true).First(each => each.IsInitializeComplete());
            list.ScrollTo(list.GetDataList().First(data => data.Item == item), true);
            _game.Step(5);
            InventoryItem cell = storage.GetComponentsInChildren<InventoryItem>(true).First(each => each.StoredItem == item && each.gameObject.activeInHierarchy);
            cell.OnPointerDown(new PointerEventData(EventSystem.current));
            cell.OnPointerUp(new PointerEventData(EventSystem.current));
            _game.Step(5);
        }

        private static int Stored<T>(Func<T, bool> which) where T : StoredItem
        {
            return Location.Storage.OfType<T>().Where(which).Sum(item => item.Count);
        }

        [Fact]
        public void AStoredItemIsDisenchantedIntoCraftPieces_ALookUsedWithNoUnitIsRefused()
        {
            // The stored shield's dialog, its disenchant button, the confirmation's yes: the shield
            // leaves the storage and its craft pieces come.
            StoredEquipment shield = Location.Storage.Equipments.First(item => item.Description.Type == EquipmentType.ARMOR_EQUIPMENT);
            int shields = Stored<StoredEquipment>(item => item.GetItemId() == shield.GetItemId()), pieces = Stored<StoredCraftPiece>(piece => true);
            TapStored(shield, InventoryPageControl.InventoryTab.Armor);
            EquipmentInfo info = BootedGame.Field<EquipmentInfo>(BootedGame.Dialog<ItemsInfoDialog>(), "_mainInfo");
            Button disenchant = BootedGame.Field<Button>(info.ButtonsView, "_disenchantItemButton");
            Assert.True(disenchant.gameObject.activeInHierarchy);
            // The throne room allows it, so the button is not greyed out.
            Assert.NotSame(Main.Instance.MaterialsCollection.DesaturateMaterial, disenchant.targetGraphic.material);
            string mark = BootedGame.Mark();
            info.OnDisenchantClicked();
            _game.Step(5);
            BootedGame.Dialog<SimpleDialog>().OnYesButton();
            _game.Step(10);
            Assert.Equal(shields - 1, Stored<StoredEquipment>(item => item.GetItemId() == shield.GetItemId()));
            Assert.Equal(pieces + GameResources.DisenchantPieces, Stored<StoredCraftPiece>(piece => true));
            WaitForOneSent(mark, "DISENCHANT");

            // The mistake: a stored look's "use" with no unit chosen: the game's message, nothing sent.
            TapStored(Location.Storage.EquipmentViews.First(), InventoryPageControl.InventoryTab.CraftPiece);
            mark = BootedGame.Mark();
            BootedGame.Dialog<EquipmentViewInfoDialog>().OnUseClicked();
            _game.Step(10);
            Assert.Contains("LID.EquipmentView.SelectUnit", BootedGame.Messages());
            Assert.Null(BootedGame.Dialog<ConfirmEquipmentViewDialog>());
            Assert.Empty(BootedGame.SentSince(mark, "APPLY_EQUIPMENT_VIEW"));
            _game.BackToCastle();
        }
    }
}
