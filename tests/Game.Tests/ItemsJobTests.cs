/*
 * Runs the player's item screens on the booted game and checks both the castle's state and the
 * requests the game sends. Room finds or buys a room, Open taps it and presses a context button,
 * Touch and PressTooltip stand in for fingers on items and tooltips, and Panel switches the
 * gemstone dialog's panels. Many steps reach private fields or methods by name, through
 * BootedGame.Field or reflection. Each test takes BootedGame.Mark before acting and counts the
 * named requests sent since with SentSince. Reload then restarts the scene, and the test checks
 * what the castle kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GameServer;
using Sh;
using Sh.Rooms;
using Sh.Rooms.Gemstomes;
using Sh.Rooms.SpellFactory;
using Sh.Settings;
using Sh.Storage;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.CraftPieceProcessing;
using Sh.UnityUI.Dialogs.Gemstones.GemstonesRoomMain;
using Sh.UnityUI.Dialogs.Gemstones.Tooltip;
using Sh.UnityUI.Dialogs.Gemstones.UpgradeEquipment;
using Sh.UnityUI.Dialogs.Gemstones.UpgradeGemstones;
using Sh.UnityUI.Dialogs.SpellFactories;
using Sh.UnityUI.Dialogs.Trophy;
using Sh.UnityUI.Screens;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using RoomType = Sh.Settings.Room.Types.Type;

namespace Game.Tests
{
    /// <summary>
    /// The items jobs on the booted game: the gemstone room, runes, the spell factories and the
    /// trophy room, bought from the shop where the castle has none, as the player's buttons run
    /// them; what the castle keeps shows after the game reloads it.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class ItemsJobTests
    {
        /// <summary>
        /// The fixture handed in by the xUnit collection. Every frame step, tap and wait goes
        /// through it, so what one test leaves in the castle is what the next one finds.
        /// </summary>
        private readonly BootedGame _game;

        public ItemsJobTests(BootedGame game)
        {
            _game = game;
        }

        /// <summary>
        /// Read anew on each access, so code after Reload follows whatever location the game holds
        /// then, not the one from before.
        /// </summary>
        private static BaseLocation Location
        {
            get { return Sh.Game.Instance.Location; }
        }

        /// <summary>
        /// A snapshot of the current gold. Tests take it before an action and compare it with a
        /// later read.
        /// </summary>
        private static int Gold
        {
            get { return Location.OurResources.Current[ResourceType.GOLD]; }
        }

        /// <summary>
        /// Null when the castle has no room of that type. Room relies on that null to decide
        /// whether to buy one.
        /// </summary>
        private static RoomBase RoomOf(RoomType type)
        {
            return Location.Rooms.FirstOrDefault(room => room.Room.Type == type);
        }

        /// <summary>
        /// The castle's room of the type, else the one the shop sells: its card's click, a tap on
        /// the first free spot.
        /// </summary>
        private RoomBase Room(RoomType type)
        {
            // The purchase path runs only when the castle lacks the room; otherwise the existing
            // room is used as it stands.
            if (RoomOf(type) == null)
            {
                _game.BackToCastle(3);
                // First throws if the shop sells no room good of this type, so the test fails here
                // rather than later.
                RoomGoodEntity good = DataHelper.Shop.GetAllGoods().OfType<RoomGoodEntity>().First(candidate => candidate.GetRoom().Type == type);
                good.TryPurchase();
                _game.Step(5);
                Room proto = good.GetRoom();
                // The tap lands CellSize × StackSize to the right of the first free position and
                // one unit up; with CellSize 2 and StackSize 3, a position (x, y) is tapped at
                // (x+6, y+1).
                _game.Tap(Location.Rooms.GetPositionsForNewRoom(proto).First() + new Vector3(proto.CellSize * proto.StackSize, 1f));
                _game.BackToCastle(3);
            }
            // The room is looked up again after the purchase. The test stops here if the room
            // still builds after the frames stepped.
            Assert.False(RoomOf(type).IsUnderConstruction());
            return RoomOf(type);
        }

        /// <summary>
        /// The room tapped and its context button pressed.
        /// </summary>
        private void Open(RoomBase room, ButtonType type)
        {
            // The castle is restored first, so no open dialog lies over the room when it is
            // tapped.
            _game.BackToCastle(3);
            _game.Tap(room.GetCenter());
            // The context button is a nullable struct: null when the room offers no button of this
            // type. The assertion also rejects a button that exists but is inactive.
            MainScreen.ContextButton? button = Sh.Game.Instance.GetMainScreen().GetContextButton(type);
            Assert.True(button != null && button.Value.button.gameObject.activeSelf, type + " offered");
            button.Value.button.OnPointerClick(null);
            _game.Step(5);
        }

        /// <summary>
        /// A finger down and up on the item (the event system's raycast names it, as the item checks).
        /// </summary>
        private void Touch(DragItemBase item)
        {
            // The same event data is used for the pointer's down and its up, so both name the item
            // as the target.
            var touch = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current)
                { pointerCurrentRaycast = new UnityEngine.EventSystems.RaycastResult { gameObject = item.gameObject } };
            item.OnPointerDown(touch);
            item.OnPointerUp(touch);
            // Three frames let the item react to the release (a tooltip or dialog opens) before
            // the caller looks for it.
            _game.Step(3);
        }

        private void Reload()
        {
            // Leaving any dialog before the reload, so the scene restarts from the plain castle.
            _game.BackToCastle(3);
            Main.Instance.SceneController.Reload(ReloadReason.FromPause);
            _game.Step(5);
            // The wait ends only when the scene has finished its init and the location is the
            // player's own castle again.
            _game.WaitFor(() => Main.Instance.SceneController.IsGameInitComplete && Sh.Game.IsOurNormalLocation(), 60, "the castle reloaded");
            // Ten frames back at the castle clear what the reload shows on top of it.
            _game.BackToCastle(10);
        }

        // ---- the gemstone room's dialog ----

        private static GemDragItemData DataOf(GemDragItem item)
        {
            // Reads the item's private current view. An item without a view gives null, and Shown
            // drops it.
            var view = BootedGame.Field<GemDragItemView>(item, "_currentView");
            return view == null ? null : view.Data;
        }

        /// <summary>
        /// The items a panel's carousel shows.
        /// </summary>
        private static List<GemDragItem> Shown(Component panel)
        {
            // Items inside gemstone, equipment or craft-piece slots are left out, so only the
            // loose items of the panel's carousel remain. Hidden items and items without data are
            // left out as well.
            return panel.GetComponentsInChildren<GemDragItem>(true).Where(item => item.gameObject.activeInHierarchy && item.GetComponentInParent<GemstoneSlot>() == null
                && item.GetComponentInParent<EquipmentSlot>() == null && item.GetComponentInParent<GemCraftPieceSlot>() == null && DataOf(item) != null).ToList();
        }

        /// <summary>
        /// The shown tooltip's button of that kind pressed.
        /// </summary>
        private void PressTooltip(GemstoneRoomTooltip.ButtonType type)
        {
            // The search includes inactive objects, but only an active tooltip is taken, the last
            // one in the returned order. Last throws if no tooltip is shown.
            GemstoneRoomTooltip tooltip = UnityEngine.Object.FindObjectsOfType(typeof(GemstoneRoomTooltip), true).Cast<GemstoneRoomTooltip>().Last(shown => shown.gameObject.activeInHierarchy);
            // The first active button of the asked type. First throws if the tooltip shows none,
            // for example Extract on an item that cannot be extracted.
            BootedGame.Field<List<GemstoneRoomTooltip.ButtonWithType>>(tooltip, "_buttons").First(button => button.Type == type && button.Button.gameObject.activeSelf).Button.OnPointerClick(null);
            _game.Step(5);
        }

        /// <summary>
        /// A tap on the item (its tooltip opens), then the tooltip's Use.
        /// </summary>
        private void Use(GemDragItem item)
        {
            // The click opens the item's tooltip, and three frames let it appear before
            // PressTooltip searches for it.
            item.OnClick();
            _game.Step(3);
            PressTooltip(GemstoneRoomTooltip.ButtonType.Use);
        }

        /// <summary>
        /// The main panel's button of a panel (back to the main panel first: the dialog's back).
        /// </summary>
        private T Panel<T>(GemstoneRoomDialog dialog, Action show) where T : BaseEnchantmentPanel
        {
            // The buttons that show the other panels belong to the main panel. From any other
            // panel the dialog's back is pressed first.
            if (!BootedGame.Field<EnchantmentMainPanel>(dialog, "_mainPanel").gameObject.activeInHierarchy)
            {
                dialog.OnBackButtonClick();
            }
            show();
            _game.Step(5);
            // Single fails unless exactly one panel of type T is active after the switch.
            return BootedGame.Field<BaseEnchantmentPanel[]>(dialog, "_panels").OfType<T>().Single(panel => panel.gameObject.activeInHierarchy);
        }

        private static int Gems()
        {
            // Adds up the stacks' counts, so two stacks of 3 and 1 give 4. The tests compare this
            // total before and after an action.
            return Location.Storage.Gemstones.Sum(gem => gem.Count);
        }

        [Fact]
        public void GemstoneRoom_TwoGemsInsertedAnotherKindRefused_DustMadeAGemLevelledOneTakenOut_TheCastleKeepsThem()
        {
            // Room buys the gemstone room first if the castle has none.
            Open(Room(RoomType.GEMSTONE_ROOM), ButtonType.Gemstone);
            var dialog = BootedGame.Dialog<GemstoneRoomDialog>();
            var main = BootedGame.Field<EnchantmentMainPanel>(dialog, "_mainPanel");

            // Two damage gems into the sword's two slots; an armour gem has no slot of its kind.
            var equipment = Panel<UpgradeEquipmentPanel>(dialog, main.ShowUpgradeEquipment);
            // A sword with exactly two gem slots and no gem in them yet, so both damage gems can
            // go in.
            GemDragItem sword = Shown(equipment).First(item => DataOf(item) is EquipmentData data && data.Equipment.Entry.GemstonesList.Count == 0
                && data.Equipment.Entry.GemstoneSlotsList.Count == 2);
            Use(sword);
            // The query is rebuilt on each call from what the carousel shows then, because
            // inserting gems changes the loose items.
            Func<Gemstone.Types.GemstoneType, List<GemDragItem>> loose = type => Shown(equipment)
                .Where(item => DataOf(item) is GemstoneData gem && !gem.IsInEquipment() && gem.Gemstone.Description.Type == type).ToList();
            List<GemDragItem> damage = loose(Gemstone.Types.GemstoneType.DAMAGE);
            // The list is taken once, before either use, so its first two entries are two
            // different gems.
            Use(damage[0]);
            Use(damage[1]);
            // Snapshots taken before the armour gem and the insert, so the changes checked below
            // cover only the two damage gems.
            int gems = Gems(), gold = Gold;
            // The mark is set before the refused gem, so a single INSERT_GEMSTONE means the two
            // gems went together in one request and the armour gem added none.
            string mark = BootedGame.Mark();
            Use(loose(Gemstone.Types.GemstoneType.ARMOR)[0]);
            _game.WaitFor(() => BootedGame.Messages().Count > 0, 5, "the armour gem refused with a message");
            equipment.OnInsertButtonClick();
            _game.WaitFor(() => BootedGame.SentSince(mark, "INSERT_GEMSTONE").Count == 1, 5, "INSERT_GEMSTONE sent once");
            Assert.Equal(gems - 2, Gems());
            // Each inserted gem costs InsertGold: with InsertGold 100, two gems leave the gold 200
            // lower.
            Assert.Equal(gold - 2 * GameResources.InsertGold, Gold);
            // The sword may sit in the storage or on a unit, so both are searched. Single requires
            // exactly one two-slot item holding a gem.
            Func<StoredEquipment> gemSword = () => Location.Storage.Equipments.Concat(Location.Units.SelectMany(unit => unit.GetEquipmentContainer().Select(worn => worn.StoredEquipmentCandidate)))
                .Single(item => item.Entry.GemstoneSlotsList.Count == 2 && item.Entry.GemstonesList.Count > 0);
            Assert.Equal(2, gemSword().Entry.GemstonesList.Count);

            // Craft pieces diffused into dust, collected once done.
            var pieces = Panel<CraftPieceProcessingPanel>(dialog, main.ShowCraftPiecesProcessing);
            Use(Shown(pieces).First(item => DataOf(item) is GemCraftPieceData));
            // The replace dialog may not appear. The null-conditional call presses it only when it
            // is shown.
            BootedGame.Dialog<MoveCraftPiecesDialog>()?.OnReplaceClicked();
            var dusts = BootedGame.Field<GemDustsPanel>(pieces, "_dustsPanel");
            dusts.OnBuyButtonClick();
            var gemRoom = RoomOf(RoomType.GEMSTONE_ROOM).GetComponent<GemstonesRoom>();
            // The private method is found by name among non-public instance methods. The wait
            // below invokes it with no arguments on every check and casts its result to bool.
            MethodInfo ready = typeof(GemstonesRoom).GetMethod("CanCollectDust", BindingFlags.NonPublic | BindingFlags.Instance);
            _game.WaitFor(() => (bool) ready.Invoke(gemRoom, null), 10, "the dust ready");
            dusts.OnCollectButtonClick();
            // The collect must add common dust, so the stock is above zero afterwards.
            Assert.True(Location.OurResources.Current[ResourceType.GEM_DUST_COMMON] > 0);

            // An inserted gem levelled with the dust.
            var upgrade = Panel<UpgradeGemstonePanel>(dialog, main.ShowUpgradeGemstone);
            // The gem taken for levelling is one already in the sword, so gemSword below can see
            // its experience.
            Use(Shown(upgrade).First(item => DataOf(item) is GemstoneData gem && gem.IsInEquipment()));
            Use(Shown(upgrade).First(item => DataOf(item) is GemDustData));
            BootedGame.Dialog<ReplaceGemDustDialog>()?.OnReplaceClicked();
            upgrade.UpgradeButtonClick();
            _game.Step(10);
            // Levelling spends all the common dust, leaving none.
            Assert.Equal(0, Location.OurResources.Current[ResourceType.GEM_DUST_COMMON]);
            Assert.Contains(gemSword().Entry.GemstonesList, slot => slot.Gemstone.Experience > 0);

            // One gem taken out through its slot's tooltip and the extract dialog.
            equipment = Panel<UpgradeEquipmentPanel>(dialog, main.ShowUpgradeEquipment);
            // Picking the sword again, now holding two gems, so its slots show in the panel.
            Use(Shown(equipment).First(item => DataOf(item) is EquipmentData data && data.Equipment.Entry.GemstonesList.Count == 2));
            // The first active slot view whose gem is in the equipment. Its private button opens
            // the slot's tooltip.
            var full = BootedGame.Field<EquipmentInfoPanelGemstoneSlotView[]>(equipment, "_gemstoneSlots").First(slot => slot.IsActive && slot.Slot.Data != null && slot.Slot.Data.IsInEquipment());
            BootedGame.Field<Button>(full, "_button").OnPointerClick(null);
            _game.Step(3);
            PressTooltip(GemstoneRoomTooltip.ButtonType.Extract);
            // Counted before the extract, so the one gem coming back gives exactly one more.
            gems = Gems();
            BootedGame.Field<Button>(BootedGame.Dialog<ExtractGemstoneDialog>(), "_extractButton").OnPointerClick(null);
            _game.Step(10);
            Assert.Equal(gems + 1, Gems());
            // Assert.Equal below goes through the entry's Equals, so against the entry read after
            // the reload it holds only if that Equals compares contents.
            EquipmentEntry kept = gemSword().Entry;
            int storedGems = Gems(), dust = Location.OurResources.Current[ResourceType.GEM_DUST_COMMON];

            Reload();
            Assert.Equal(kept, gemSword().Entry);
            Assert.Equal(storedGems, Gems());
            Assert.Equal(dust, Location.OurResources.Current[ResourceType.GEM_DUST_COMMON]);
        }

        [Fact]
        public void GemScrollSlot_AReplacedScrollsRemove_LeavesTheNewScroll_WhoseOwnRemoveEmptiesTheSlot()
        {
            Open(Room(RoomType.GEMSTONE_ROOM), ButtonType.Gemstone);
            var dialog = BootedGame.Dialog<GemstoneRoomDialog>();
            var panel = Panel<Sh.UnityUI.Dialogs.Gemstones.ModificationGemstone.ModificationGemstonePanel>(dialog, BootedGame.Field<EnchantmentMainPanel>(dialog, "_mainPanel").ShowModificationGemstone);
            var slot = BootedGame.Field<GemScrollSlot>(panel, "_gemScrollSlot");
            // The private setter is reached through reflection, so the test can put scrolls in the
            // slot directly.
            MethodInfo set = typeof(GemScrollSlot).GetMethod("SetGemScroll", BindingFlags.NonPublic | BindingFlags.Instance);

            // The slot's scroll tapped (its tooltip offers Remove), then another scroll put in its place.
            set.Invoke(slot, new object[] { new GemScrollData(ResourceType.GEM_SCROLL_COMMON, 1) });
            // The tooltip is opened while the common scroll fills the slot. The rare scroll then
            // takes its place before Remove is pressed.
            BootedGame.Field<GemDragItem>(slot, "_item").OnClick();
            _game.Step(3);
            var second = new GemScrollData(ResourceType.GEM_SCROLL_RARE, 1);
            set.Invoke(slot, new object[] { second });
            PressTooltip(GemstoneRoomTooltip.ButtonType.Remove);
            // Remove from a tooltip opened for the replaced scroll must leave the new scroll in
            // the slot.
            Assert.Same(second, slot.Data);

            // A fresh tap opens the tooltip for the scroll now in the slot, so this Remove empties
            // the slot.
            BootedGame.Field<GemDragItem>(slot, "_item").OnClick();
            _game.Step(3);
            PressTooltip(GemstoneRoomTooltip.ButtonType.Remove);
            Assert.Null(slot.Data);
            // The dialog is left so later tests start at the castle.
            _game.BackToCastle();
        }

        [Fact]
        public void Runes_TwoPutIntoWornWeapons_AnArmourRuneRefusedForAUnitWithoutArmour_OneTakenOut()
        {
            _game.BackToCastle(3);
            // The first two barracks workers. With fewer than two, units[i % 2] below throws.
            List<Unit> units = RoomOf(RoomType.BARRACKS).GetWorkers().Take(2).ToList();
            // Only a unit without a weapon gets the first stored weapon, so both units have a
            // weapon for a rune.
            foreach (Unit unit in units.Where(unit => unit.GetEquipmentContainer().FindEquipment(EquipmentType.WEAPON_EQUIPMENT) == null))
            {
                // The stored weapon's slot dropped on the unit.
                MoveEquipmentToUnitOperator.Perform(unit, Location.Storage.Equipments.First(item => item.Description.Type == EquipmentType.WEAPON_EQUIPMENT), 1);
                _game.Step(5);
            }
            var runes = new[] { GameResources.WeaponRuneId, GameResources.StrongWeaponRuneId, GameResources.ArmorRuneId };
            for (int i = 0; i < runes.Length; i++)
            {
                // i % 2 alternates the units: i 0 and 2 go to the first unit, i 1 to the second,
                // so the armour rune goes to the first unit.
                Unit unit = units[i % 2];
                // A mark for each rune, so the armour rune's check counts only its own requests.
                string mark = BootedGame.Mark();
                // The unit tapped, the rune's slot in its inventory tapped: its info dialog, Use.
                _game.BackToCastle(3);
                _game.Tap(unit.GetSkeletonFollower().position);
                StoredRune rune = Location.Storage.Runes.First(stored => stored.GetItemId() == runes[i]);
                var inventory = BootedGame.Field<InventoryPageControl>(BootedGame.Dialog<UnitInfoDialog>(), "_inventoryManagement");
                inventory.GetComponentsInChildren<PageControlTab>(true).First(tab => tab.GetIdentifierData() is InventoryPageControl.InventoryTab kind
                    && kind == InventoryPageControl.InventoryTab.CraftPiece).OnClick();
                _game.Step(3);
                // The carousel is scrolled to the rune first, so its card exists and is active
                // when searched for.
                BootedGame.Field<Sh.UnityUI.Inventory.InventoryCarousel>(inventory, "_carousel").ScrollToItem(card => card.Item == rune, false);
                _game.Step(3);
                var slot = inventory.GetComponentsInChildren<InventoryItem>(true).First(item => item.gameObject.activeInHierarchy && item.StoredItem == rune);
                Touch(slot);
                BootedGame.Dialog<RuneInfoDialog>().OnUseClicked();
                _game.Step(3);
                // The armour rune must be refused before any confirmation. After 30 frames no
                // INSERT_RUNE may have been sent, and continue skips the weapon checks.
                if (runes[i] == GameResources.ArmorRuneId)
                {
                    Assert.Contains("LID.Runes.Info.NoArmor", BootedGame.Messages());
                    Assert.Null(BootedGame.Dialog<ConfirmRuneInsertionDialog>());
                    _game.Step(30);
                    Assert.Equal(0, BootedGame.SentSince(mark, "INSERT_RUNE").Count);
                    continue;
                }
                BootedGame.Dialog<ConfirmRuneInsertionDialog>().OnConfirmed();
                // The confirmation dialog closing marks the insert as answered before the weapon
                // is read.
                _game.WaitFor(() => BootedGame.Dialog<ConfirmRuneInsertionDialog>() == null, 10, "the insertion answered");
                UnitEquipment weapon = unit.GetEquipmentContainer().FindEquipment(EquipmentType.WEAPON_EQUIPMENT);
                Assert.Equal(runes[i], weapon.EquipmentEntry.RuneId);
                // The rune's group turns the weapon's default attack into the melee attack.
                Assert.Equal(new[] { GameResources.DefaultAttackId }, weapon.EquipmentEntry.ApplyRuneResultsList.Single().DisabledAbilitiesList);
            }

            // The first unit's rune taken out: its weapon's slot tapped, the rune's button on the
            // weapon's ability, the rune tooltip's Extract.
            _game.BackToCastle(3);
            _game.Tap(units[0].GetSkeletonFollower().position);
            // The first active inventory slot whose worn equipment holds a rune, which is the
            // first unit's weapon.
            var weaponSlot = BootedGame.Dialog<UnitInfoDialog>().GetComponentsInChildren<InventoryItem>(true)
                .First(item => item.gameObject.activeInHierarchy && item.StoredItem is StoredEquipment worn && worn.Entry.HasRuneId);
            Touch(weaponSlot);
            // The active rune description on the weapon's ability. Its rune button opens the rune
            // tooltip used next.
            UnityEngine.Object.FindObjectsOfType(typeof(RuneAbilityDescription), true).Cast<RuneAbilityDescription>().First(shown => shown.gameObject.activeInHierarchy).OnRuneClick();
            _game.Step(3);
            UnityEngine.Object.FindObjectsOfType(typeof(RuneTooltip), true).Cast<RuneTooltip>().Last(shown => shown.gameObject.activeInHierarchy).OnExtractRune();
            _game.Step(10);
            Assert.False(units[0].GetEquipmentContainer().FindEquipment(EquipmentType.WEAPON_EQUIPMENT).EquipmentEntry.HasRuneId);
            // The taken-out rune returns to the storage.
            Assert.Contains(Location.Storage.Runes, stored => stored.GetItemId() == runes[0]);

            // The castle, reloaded, keeps the second unit's rune and the first one's in the storage.
            int[] ids = units.Select(unit => unit.Id).ToArray();
            // Ids are read before the reload, so the units are found again by id afterwards.
            Reload();
            // Looks each unit up by id in the reloaded location rather than through the Unit
            // references held before the reload.
            Func<int, EquipmentEntry> weaponOf = id => Location.Units.First(unit => unit.Id == id).GetEquipmentContainer().FindEquipment(EquipmentType.WEAPON_EQUIPMENT).EquipmentEntry;
            Assert.False(weaponOf(ids[0]).HasRuneId);
            // The second unit keeps the strong weapon rune, runes[1].
            Assert.Equal(runes[1], weaponOf(ids[1]).RuneId);
            Assert.Contains(Location.Storage.Runes, stored => stored.GetItemId() == runes[0]);
        }

        // ---- spells ----

        [Fact]
        public void Spells_TwoMadeOneUpgradedADearOneRefused_BothSlottedAndCastInAPveBattle()
        {
            // Room buys the spell factory if the castle has none.
            RoomBase factoryRoom = Room(RoomType.SPELL_FACTORY);
            SpellFactoryRoom factory = factoryRoom.GetSpellFactory();
            Spell fireball = DataHelper.Spells.GetSpell(GameResources.FireballId), lightning = DataHelper.Spells.GetSpell(GameResources.LightningId);
            // The mark and the gold are taken before the three builds, so the counts and gold
            // below cover exactly these builds.
            string mark = BootedGame.Mark();
            int gold = Gold;
            Open(factoryRoom, ButtonType.SpellFactory);
            // The meteor comes last, so its refusal follows the two accepted productions.
            foreach (int spell in new[] { GameResources.FireballId, GameResources.LightningId, GameResources.MeteorId })
            {
                // Build, the spell's view in the build list, produce on its tooltip.
                var dialog = BootedGame.Dialog<SpellFactoryDialog>();
                BootedGame.Field<SpellFactoryUISlotsBlock>(dialog, "_slotsBlock").OnBuildClick();
                _game.Step(3);
                // Two private fields in a row: the build block, typed here only as object, and its
                // slots' parent transform.
                var parent = BootedGame.Field<Transform>(BootedGame.Field<object>(dialog, "_buildBlock"), "_slotsParent");
                // Children without a slot component give null and are skipped. The first slot with
                // the spell's id is the one touched.
                var view = Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).GetComponent<SpellFactoryUISlot>()).First(slot => slot != null && slot.SpellId == spell);
                Touch(view);
                // This search skips inactive objects. The last tooltip found is taken as the one
                // just opened.
                UnityEngine.Object.FindObjectsOfType(typeof(SpellFactoryInfoTooltip), false).Cast<SpellFactoryInfoTooltip>().Last().OnBuildClick();
                _game.Step(3);
            }
            // The meteor costs more than the castle holds: the game offers to buy gold, sends nothing.
            Assert.NotNull(BootedGame.Dialog<BuyForResourceDialog>());
            // The queue holds only the fireball and the lightning, in that order; the meteor never
            // entered it.
            Assert.Equal(new[] { fireball.Id, lightning.Id }, factory.GetQueue());
            // The gold must be exactly 110 lower, 50 plus 60, after the three builds.
            Assert.Equal(gold - 50 - 60, Gold);
            // The wait allows two production times plus 5. With SpellSeconds 10 that is 25, in the
            // units WaitFor takes.
            _game.WaitFor(() => factory.GetProducedSpellCount(fireball.Id) == 1 && factory.GetProducedSpellCount(lightning.Id) == 1, 2 * GameResources.SpellSeconds + 5, "both spells made");
            Assert.Equal(2, BootedGame.SentSince(mark, "START_SPELL_PRODUCTION").Count);

            // The fireball upgraded in the upgrade factory: its view, upgrade on its tooltip.
            RoomBase upgradeRoom = Room(RoomType.SPELL_UPGRADE_FACTORY);
            Open(upgradeRoom, ButtonType.SpellUpgradeFactory);
            // The spells are sorted with the dialog's own comparison, so the fireball's index here
            // matches its view's index among the dialog's children.
            List<Spell> listed = DataHelper.Spells.GetSpellsForUpgradeFactory(upgradeRoom.Room.Id);
            listed.Sort(SpellUpgradeFactoryDialog.SortSpells);
            BootedGame.Field<RectTransform>(BootedGame.Dialog<SpellUpgradeFactoryDialog>(), "_spellsParent").GetChild(listed.IndexOf(fireball)).GetComponent<SpellUpgradeFactoryUISlot>().OnClick();
            _game.Step(3);
            UnityEngine.Object.FindObjectsOfType(typeof(SpellFactoryInfoTooltip), false).Cast<SpellFactoryInfoTooltip>().Last().OnBuildClick();
            // The wait allows one production time plus 5 for the fireball's second grade.
            _game.WaitFor(() => upgradeRoom.GetSpellUpgradeFactory().GetSpellGrade(fireball) == 2, GameResources.SpellSeconds + 5, "the fireball's second grade");

            // Both in the battle slots: the ready spell's view, use on its tooltip.
            foreach (Spell spell in new[] { fireball, lightning })
            {
                // The factory dialog is opened anew for each spell, each time from the castle,
                // since Open starts with BackToCastle.
                Open(factoryRoom, ButtonType.SpellFactory);
                // Three private fields in a row lead from the dialog to the parent of the ready
                // spells' views.
                var parent = BootedGame.Field<Transform>(BootedGame.Field<object>(BootedGame.Field<object>(BootedGame.Dialog<SpellFactoryDialog>(), "_readyAndQueueBlock"), "_readySpells"), "_slotsParent");
                // Inactive views are skipped, so only a spell actually ready is touched.
                var view = Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).GetComponent<SpellFactoryUISlot>())
                    .First(slot => slot != null && slot.gameObject.activeSelf && slot.SpellId == spell.Id);
                Touch(view);
                UnityEngine.Object.FindObjectsOfType(typeof(SpellFactoryContextTooltip), false).Cast<SpellFactoryContextTooltip>().Last().OnClickUse();
                _game.Step(3);
            }
            // Ordered by slot index, the slots hold the fireball and then the lightning.
            Assert.Equal(new[] { fireball.Id, lightning.Id }, factory.GetSlots().OrderBy(slot => slot.Index).Select(slot => slot.SpellId));
            _game.BackToCastle(3);

            // The strong point attacked; each spell's button casts it on the point's mobs.
            _game.PressAttack(GameResources.StrongPointId);
            _game.AnswerWarningsYes();
            _game.WaitFor(() => Main.Instance.BattleState.IsInBattle(), 10, "the battle begun");
            var screen = Main.Instance.ScreenManager.GetScreen<BattleScreen>();
            // The battle screen's private calculator gives the fight state, the player's abilities
            // and the defenders.
            var calculator = BootedGame.Field<BattleEmulation.BattleCalculator>(screen, "_battleCalculator");
            _game.WaitFor(() => calculator.State == BattleEmulation.BattleCalculator.BattleState.Fight, 60, "the fight begun");
            foreach (Spell spell in new[] { fireball, lightning })
            {
                // The player's ability whose id is the spell's ability id. Single fails if the
                // spell is missing or appears twice.
                var data = calculator.GetPlayerAbilities().Single(ability => ability.Ability.Id == spell.AbilityId);
                // A cast starts only when no usage is pending and the player has no ability in
                // progress.
                _game.WaitFor(() => calculator.AbilityUsages.Count == 0 && BootedGame.Field<object>(calculator.PlayerBattleObject, "_curAbility") == null, 10, "the player free to cast");
                // The defenders' health summed before the cast, each unit's value cast to int.
                int defenders = calculator.GetDefenderUnits().Sum(unit => (int) unit.GetCurStat(UnitStat.HEALTH));
                BootedGame.Field<List<Sh.UnityUI.Screens.AbilityButton>>(screen, "_abilityButtons").Single(button => button.Id == data.ObjectAbilityId).OnButton();
                // UseCount at zero, no usage pending and no ability in progress mark the cast as
                // done.
                _game.WaitFor(() => data.UseCount == 0 && calculator.AbilityUsages.Count == 0 && BootedGame.Field<object>(calculator.PlayerBattleObject, "_curAbility") == null, 10, "the spell cast");
                _game.Step(2);
                // The settings' damage at the spell's grade, on each mob it reaches.
                int damage = GameResources.SpellAbilityEntry(spell, spell == fireball ? 2 : 1).GetExtension(ChangeHealthAbilityEntry.Ext).DamageList.Single().DamageModifier.Absolute;
                // The fireball counts every defender and the lightning one. With damage 30 and
                // four mobs, the fireball must take at least 120 health; ">=" leaves room for
                // other damage in the fight.
                int hit = spell == fireball ? calculator.GetDefenderUnits().Count() : 1;
                Assert.True(defenders - calculator.GetDefenderUnits().Sum(unit => (int) unit.GetCurStat(UnitStat.HEALTH)) >= damage * hit, spell.Name + " dealt its damage");
            }
            // Exactly one request for each of the two casts.
            Assert.Equal(2, BootedGame.SentSince(mark, "USE_PLAYER_ABILITY_IN_BATTLE").Count);
            // Played to its end; the castle, reloaded, keeps the factories, the upgrade, and no
            // spell in the slots (they were cast).
            _game.WaitFor(() => Main.Instance.ScreenManager.IsCurrentScreen<BattleEndScreen>(), 120, "the battle's end screen");
            Main.Instance.ScreenManager.GetScreen<BattleEndScreen>().BackClicked();
            _game.WaitFor(() => !Main.Instance.BattleState.IsInBattle() && Main.Instance.SceneController.IsGameInitComplete && Sh.Game.IsOurNormalLocation(), 120, "back in the castle");
            // The rate-me dialog may not come, so the wait's result is ignored and the
            // null-conditional call presses delay only if it is shown.
            _game.StepUntil(() => BootedGame.Dialog<Scripts.UnityUI.Dialogs.RateMe.RateMeDialog>() != null, 30);
            BootedGame.Dialog<Scripts.UnityUI.Dialogs.RateMe.RateMeDialog>()?.OnDelayClicked();
            _game.BackToCastle(10);
            // The rooms are found again after the return to the castle, not through the factory
            // references taken before the battle.
            Assert.Empty(RoomOf(RoomType.SPELL_FACTORY).GetSpellFactory().GetSlots());
            Assert.Equal(2, RoomOf(RoomType.SPELL_UPGRADE_FACTORY).GetSpellUpgradeFactory().GetSpellGrade(fireball));
        }

        // ---- trophies ----

        [Fact]
        public void TrophyRoom_GradesClaimedTwoTrophiesOnPedestalsOneTakenOff_APedestalBoughtADearOneRefused()
        {
            // Room buys the trophy room if the castle has none.
            RoomBase room = Room(RoomType.TROPHY_ROOM);
            var manager = Location.TrophyManager;
            // The trophy state comes after the room is present, so the test waits for the two
            // trophies it expects.
            _game.WaitFor(() => manager.GetTrophies().Count == 2, 10, "the trophy state came");
            string mark = BootedGame.Mark();
            // A tap on the room opens the new trophies, "next" for each, then the trophies dialog.
            _game.BackToCastle(3);
            _game.Tap(room.GetCenter());
            // At most four new-trophy dialogs are passed with "next". The loop stops as soon as
            // none is shown.
            for (int i = 0; i < 4 && BootedGame.Dialog<OpenTrophyDialog>() != null; i++)
            {
                BootedGame.Dialog<OpenTrophyDialog>().OnNextClick();
                _game.Step(10);
            }
            // If "next" did not lead to the trophies dialog, it is opened through the room's
            // context button.
            if (BootedGame.Dialog<TrophiesDialog>() == null)
            {
                Open(room, ButtonType.Trophy);
            }
            var dialog = BootedGame.Dialog<TrophiesDialog>();
            // Passing the new trophies must send exactly one claim for all grades.
            _game.WaitFor(() => BootedGame.SentSince(mark, "CLAIM_ALL_TROPHIES_GRADES").Count == 1, 5, "the grades claimed");
            Assert.False(manager.HasNewTrophies());

            // Each trophy: its card, "set" on its tooltip, an open pedestal.
            var slots = BootedGame.Field<TrophySlot[]>(dialog, "_slots");
            // Open pedestal ids and trophy ids, both ascending, so open[i] receives trophies[i].
            // The loop below needs at least two of each.
            int[] open = manager.Pedestals.Where(pedestal => pedestal.Value.IsOpen).Select(pedestal => pedestal.Key).OrderBy(id => id).ToArray();
            List<int> trophies = manager.GetTrophies().Select(trophy => trophy.Id).OrderBy(id => id).ToList();
            for (int i = 0; i < 2; i++)
            {
                var carousel = BootedGame.Field<TrophiesCarousel>(dialog, "_carousel");
                // Scrolling to the trophy first, so its card exists and is active when searched
                // for.
                carousel.ScrollTo(carousel.GetDataList().First(data => data.Id == trophies[i]), true);
                _game.Step(5);
                dialog.GetComponentsInChildren<TrophiesCarouselItem>(true).First(card => card.Data != null && card.Data.Id == trophies[i] && card.gameObject.activeInHierarchy).OnClick();
                _game.Step(3);
                UnityEngine.Object.FindObjectsOfType(typeof(TrophyInfoTooltip), false).Cast<TrophyInfoTooltip>().First().OnSetButtonClick();
                _game.Step(3);
                // The pedestal slot with the open id, tapped while "set" waits for a place.
                slots.First(slot => slot.SlotId == open[i]).OnClick();
                _game.Step(5);
                Assert.Equal(trophies[i], manager.Pedestals[open[i]].TrophyId);
            }
            // The first taken off: its info dialog's remove.
            Main.Instance.GuiManager.ShowDialog<TrophyInfoDialog>().Init(BootedGame.Field<TrophiesCarousel>(dialog, "_carousel").GetDataList().First(data => data.Id == trophies[0]), true);
            _game.Step(3);
            BootedGame.Dialog<TrophyInfoDialog>().OnRemoveButtonClick();
            _game.Step(5);
            Assert.False(manager.HasTrophyOnPedestal(trophies[0]));

            // A locked pedestal for sale: its tooltip's buy; the dear one is refused.
            int diamonds = Location.OurResources.Current[ResourceType.DIAMOND];
            // The cheap pedestal is bought first; the dear one is then refused with the
            // buy-resource dialog.
            foreach (int pedestal in new[] { GameResources.CheapPedestalId, GameResources.DearPedestalId })
            {
                Main.Instance.GuiManager.ShowTooltip<TrophyPlacementTooltip>(dialog, Vector3.zero).Init(pedestal);
                UnityEngine.Object.FindObjectsOfType(typeof(TrophyPlacementTooltip), false).Cast<TrophyPlacementTooltip>().First().OnBuyPedestalClick();
                _game.Step(5);
            }
            Assert.True(manager.Pedestals[GameResources.CheapPedestalId].IsOpen);
            Assert.False(manager.Pedestals[GameResources.DearPedestalId].IsOpen);
            Assert.NotNull(BootedGame.Dialog<BuyForResourceDialog>());
            // Only the cheap pedestal's diamonds are taken; the refused one takes nothing.
            Assert.Equal(diamonds - GameResources.CheapPedestalDiamonds, Location.OurResources.Current[ResourceType.DIAMOND]);
            Assert.Equal(1, BootedGame.SentSince(mark, "BUY_TROPHY_PEDESTAL").Count);
            Assert.Equal(2, BootedGame.SentSince(mark, "PUT_TROPHY_ON_PEDESTAL").Count);
            Assert.Equal(1, BootedGame.SentSince(mark, "REMOVE_TROPHY_FROM_PEDESTAL").Count);

            // The castle, reloaded, keeps the claim and the pedestals.
            Reload();
            // The reload makes a new trophy manager. The old reference is replaced on the next
            // line, so the checks read the reloaded state.
            Assert.NotSame(manager, Location.TrophyManager);
            manager = Location.TrophyManager;
            // The trophy state arrives again after the reload, so the test waits for it before
            // checking.
            _game.WaitFor(() => manager.GetTrophies().Count == 2, 10, "the trophy state came again");
            Assert.False(manager.HasNewTrophies());
            // Only the second trophy is still on its pedestal; the first was taken off before the
            // reload.
            Assert.Equal(trophies[1], manager.Pedestals[open[1]].TrophyId);
            Assert.True(manager.Pedestals[GameResources.CheapPedestalId].IsOpen);
        }
    }
}
