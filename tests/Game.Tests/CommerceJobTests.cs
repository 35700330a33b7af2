/*
 * Drives the booted game's shop, offers, premium, quests, levels, achievements, festival commander
 * path, collections, chests and lottery through the calls their buttons and dialogs make, then
 * checks resources, location states and dialogs. Most checks take a snapshot of the player's
 * resources through the Resources property, act, step frames until the server's answer lands, and
 * compare later reads with the snapshot. Dialogs are found and driven through the GuiManager's
 * active-dialog calls, and private fields of dialogs and views are read through BootedGame.Field.
 * Every test that opens a dialog closes it and steps a few frames before it ends.
 */
using System.Collections.Generic;
using System.Linq;
using GameServer;
using Sh;
using Sh.LocationState;
using Sh.Quests;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Offer;
using Sh.UnityUI.Screens;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    using Game = Sh.Game;

    /// <summary>
    /// The commerce and progression jobs on the booted game: the shop, offers and premium, quests,
    /// achievements and levels, chests and the lottery, as the player's buttons run them.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class CommerceJobTests
    {
        /// <summary>
        /// The shared game from the BootedGame collection, handed in by xUnit; it steps frames,
        /// waits on conditions with a frame limit and taps the scene.
        /// </summary>
        private readonly BootedGame _game;
        /// <summary>
        /// Type names of the dialogs shown after Watch was called, in the order shown. Tests check
        /// it either by name or by being non-empty.
        /// </summary>
        private readonly List<string> _shown = new List<string>();

        public CommerceJobTests(BootedGame game)
        {
            _game = game;
        }

        /// <summary>
        /// Read through Clone and kept as a before-snapshot. Later reads of OurResources.Current,
        /// or a later snapshot, are compared with it; subtracting two snapshots gives the change,
        /// where IsEmpty means nothing was paid or won.
        /// </summary>
        private static ResourcesCollection Resources
        {
            get { return Game.Instance.Location.OurResources.Current.Clone(); }
        }

        /// <summary>
        /// The GuiManager whose dialogs the tests show, query, act on and close.
        /// </summary>
        private static GuiManager Gui
        {
            get { return Main.Instance.GuiManager; }
        }

        /// <summary>
        /// The main screen's button, pressed once the location state has enabled it.
        /// </summary>
        private void Press(ButtonType type)
        {
            // GetContextButton yields null when the main screen has no button of this type. The
            // assert also needs the button's object to be active, so a hidden button fails the
            // test instead of being clicked.
            MainScreen.ContextButton? found = Game.Instance.GetMainScreen().GetContextButton(type);
            Assert.True(found != null && found.Value.button.gameObject.activeSelf, type + " button enabled");
            Button button = found.Value.button;
            // The click handler runs with no pointer data. Ten frames then let the state change
            // and the dialog it brings show.
            button.OnPointerClick(null);
            _game.Step(10);
        }

        private void Watch()
        {
            // Each show of any dialog adds its type name. Nothing here removes the handler from
            // the GuiManager's event.
            Gui.OnShowDialog += dialog => _shown.Add(dialog.GetType().Name);
        }

        private void Continue()
        {
            // Waits up to 300 frames for an OpenChestDialog to be active. The empty action only
            // probes for it, since TryPerformActionOnActiveDialog's result tells whether such a
            // dialog was active.
            Assert.True(_game.StepUntil(() => Gui.TryPerformActionOnActiveDialog<OpenChestDialog>(dialog => { }), 300), "the open-chest dialog shows");
            // The chest dialog's continue button, then up to 300 frames for it to close; the
            // wait's result is not checked.
            Gui.TryPerformActionOnActiveDialog<OpenChestDialog>(dialog => dialog.ContinueClick());
            _game.StepUntil(() => !Gui.HasDialog<OpenChestDialog>(), 300);
        }

        [Fact]
        public void ShopTakesAPriceOnceRefusesTooDearAndLeavesARealMoneyPurchaseUnpaid()
        {
            Watch();
            // Pressing Shop moves the location into its shop state and opens the shop dialog.
            Press(ButtonType.Shop);
            Assert.IsType<MainStateShop>(Game.Instance.Location.GetState());
            Assert.True(Gui.HasDialog<ShopDialog>());
            var goods = ShopManager.GetShop<NormalShop>().GetAllVisibleGoods();
            // The cheap chest's good, found by its settings id among the visible goods; First
            // throws if none has that id, failing the test.
            var chest = (BaseShopGoodEntity) goods.First(good => good.GetId().AsInt() == GameResources.Commerce.CheapChestGoodId);
            var before = Resources;
            // The purchase dialog's buy button.
            Assert.True(chest.TryCompletePurchase());
            // The 50 gold are taken as soon as the purchase completes. For example, 1000 gold
            // before leaves 950.
            Assert.Equal(before[ResourceType.GOLD] - 50, Game.Instance.Location.OurResources.Current[ResourceType.GOLD]);
            // The chest opens at once: its five diamonds always come.
            Assert.True(_game.StepUntil(() => Game.Instance.Location.OurResources.Current[ResourceType.DIAMOND] >= before[ResourceType.DIAMOND] + 5, 300));
            Continue();
            // After the chest dialog is continued the gold is still the snapshot minus 50, so the
            // price was taken once and not again when the chest opened.
            Assert.Equal(before[ResourceType.GOLD] - 50, Game.Instance.Location.OurResources.Current[ResourceType.GOLD]);

            before = Resources;
            var dear = (BaseShopGoodEntity) goods.First(good => good.GetId().AsInt() == GameResources.Commerce.DearChestGoodId);
            // The dear chest is refused: TryCompletePurchase returns false and the
            // buy-for-resource dialog shows instead, and Hide(true) then closes it without buying.
            Assert.False(dear.TryCompletePurchase());
            Assert.True(Gui.HasDialog<BuyForResourceDialog>());
            Gui.TryPerformActionOnActiveDialog<BuyForResourceDialog>(dialog => dialog.Hide(true));
            var diamonds = goods.First(good => good.GetId().AsInt() == GameResources.Commerce.DiamondGoodId);
            // The diamond good goes to the real-money store. After 30 frames no resource has
            // changed since the new snapshot, and no store purchase is left in progress.
            diamonds.TryPurchase();
            _game.Step(30);
            Assert.True((Resources - before).IsEmpty());
            Assert.False(ShopManager.DiamondPurchaseInProgress);

            // Closing the shop dialog takes the location back from its shop state to its default
            // state.
            Gui.TryPerformActionOnActiveDialog<ShopDialog>(dialog => dialog.Hide());
            _game.Step(10);
            Assert.IsType<MainStateDefault>(Game.Instance.Location.GetState());
        }

        [Fact]
        public void RotatedGoods_ASlotThatTurnsToAnotherGood_LeavesTheOtherSlotsGoodOnShow()
        {
            // Three of the shop's goods rotate; the server shows the first two, then turns the first
            // slot to the third.
            var shop = ShopManager.GetShop<NormalShop>();
            // One good per id (GroupBy drops repeats of an id), lowest ids first, three of them.
            // The three are therefore distinct goods in id order.
            var goods = shop.GetAllVisibleGoods().GroupBy(good => good.GetId().AsInt()).Select(same => same.First()).OrderBy(good => good.GetId().AsInt()).Take(3).ToList();
            // A rotation behaviour built here over the normal shop with a new mutable dispatcher;
            // the assertions read only this instance.
            var rotated = new RotatedGoodShopBehaviour(shop, new ShopEventsDispatcher.Mutable());
            rotated.SetAllRotatedGoods(goods);
            // Each current good's cooldown ends 3600 seconds, an hour, after the current server
            // time, so no cooldown has ended when visibility is read.
            int end = GameTime.ServerTime + 3600;
            rotated.SetCurrentGoods(new[] { goods[0], goods[1] }.Select(good => new Sh.ServerInteraction.PeriodicGoodCooldownEntry(good.GetId().AsInt(), end)).ToList());
            // The second list replaces the first: goods[2] takes goods[0]'s slot and goods[1]
            // keeps its own.
            rotated.SetCurrentGoods(new[] { goods[2], goods[1] }.Select(good => new Sh.ServerInteraction.PeriodicGoodCooldownEntry(good.GetId().AsInt(), end)).ToList());
            // Visibility read in goods order: goods[0] is no longer shown, while goods[1] and
            // goods[2] are.
            Assert.Equal(new[] { false, true, true }, goods.Select(rotated.IsVisibleShopGood));
        }

        [Fact]
        public void OfferAndPremiumReachTheStoreAndAreAnsweredUnpaid_ASecondPressWhileTheStoreHasOneIsRefused()
        {
            // The Offers button opens the offer dialog.
            Press(ButtonType.Offers);
            Assert.True(Gui.HasDialog<OfferDialog>());
            var before = Resources;
            // The first dialog offer that is a plain Offer; OfType skips offers of other types.
            var offer = Main.Instance.Session.Offers.GetOffersForDialog().OfType<Sh.Offers.Offer>().First();
            // The offer page's buy button, twice: the store has the first purchase.
            Main.Instance.Session.Offers.PurchaseOffer(offer);
            // The first purchase goes to the store and raises the in-progress flag.
            Assert.True(ShopManager.DiamondPurchaseInProgress);
            // The second purchase, made while that flag is up, is refused with the
            // another-transaction message, which is checked once the store has answered.
            Main.Instance.Session.Offers.PurchaseOffer(offer);
            // Within 30 frames the store's answer clears the flag. No resource has changed, and
            // the offer is still there for the dialog.
            Assert.True(_game.StepUntil(() => !ShopManager.DiamondPurchaseInProgress, 30));
            Assert.Contains("LID.CantBuy.AnotheTransactionInProgress", BootedGame.Messages());
            Assert.True((Resources - before).IsEmpty());
            Assert.True(Main.Instance.Session.Offers.HasAnyOffersForDialog());
            Gui.TryPerformActionOnActiveDialog<OfferDialog>(dialog => dialog.OnCloseClick());

            // TryPurchase on the premium good opens the premium shop dialog, and its short premium
            // button starts a store purchase.
            PremiumGoodEntity premium = DataHelper.Shop.GetPremiumShopGoodEntity();
            premium.TryPurchase();
            _game.Step(10);
            Assert.True(Gui.TryPerformActionOnActiveDialog<Sh.UnityUI.Dialogs.Premium.PremiumShopDialog>(dialog => dialog.OnShortPremiumButton()));
            Assert.True(ShopManager.DiamondPurchaseInProgress);
            Assert.True(_game.StepUntil(() => !ShopManager.DiamondPurchaseInProgress, 30));
            // The store leaves it unpaid: premium stays off, and resources still match the
            // snapshot taken before the offer.
            Assert.False(Main.Instance.Session.PremiumState.IsPremiumActive());
            Assert.True((Resources - before).IsEmpty());
            Gui.CloseActiveDialogs();
            _game.Step(10);
        }

        [Fact]
        public void AFinishedQuestsRewardIsClaimedAndTakesThePlayerToTheNextLevelWhoseRewardComes()
        {
            Watch();
            var quests = Game.Instance.Location.Quests;
            // Quest entries arrive from the server after boot; the test waits up to 300 frames for
            // the first one.
            Assert.True(_game.StepUntil(() => quests.ChapterQuests.QuestEntryList.Count > 0, 300), "the quest state came");
            Assert.True(Main.Instance.Session.Achievements.IsInited());
            Press(ButtonType.Quests);
            var questDialog = BootedGame.Dialog<QuestDialog>();
            questDialog.OnSelectChapterQuests();
            // The dialog's private _tasks list of quest rows. The two rows are picked by their
            // quest's settings id, and First throws if either is missing.
            var tasks = BootedGame.Field<List<QuestTask>>(questDialog, "_tasks");
            QuestTask unfinished = tasks.First(task => task.QuestInfo.GetQuest().Id == GameResources.Commerce.ChestsQuestId);
            QuestTask finished = tasks.First(task => task.QuestInfo.GetQuest().Id == GameResources.Commerce.RoomsQuestId);
            int level = Game.Instance.Location.LevelManager.CurrentLevel.Level_;
            var before = Resources;

            // Clicking an unfinished quest claims nothing, so the resources still match the
            // snapshot.
            unfinished.OnClick();
            Assert.True((Resources - before).IsEmpty());
            // The finished quest pays 10 gold at once, its reward turns Collected, and the level
            // rises by one, for example from 3 to 4.
            finished.OnClick();
            Assert.Equal(before[ResourceType.GOLD] + 10, Game.Instance.Location.OurResources.Current[ResourceType.GOLD]);
            Assert.Equal(RewardCollectState.Collected, quests.ChapterQuests.GetRewardCollectState(finished.QuestInfo));
            Assert.Equal(level + 1, Game.Instance.Location.LevelManager.CurrentLevel.Level_);
            Gui.CloseActiveDialogs();
            // The level's reward, claimed from the server, comes with the level-up dialog.
            Assert.True(_game.StepUntil(() => Game.Instance.Location.OurResources.Current[ResourceType.GOLD] == before[ResourceType.GOLD] + 10 + 25, 300));
            // Shown once no other dialog is.
            Assert.True(_game.StepUntil(() => _shown.Contains("LevelUpDialog"), 300), "the level-up dialog shows");
            // Closes the level-up dialog and what else is open, then steps ten frames.
            Gui.CloseActiveDialogs();
            _game.Step(10);

            // The achievements dialog shows each achievement's crowns, a crown a level.
            Press(ButtonType.Achievements);
            // Every AchievementCrown in the scene, with inactive objects left out by the false
            // argument. Each must carry a nonzero private _level.
            var crowns = Object.FindObjectsOfType(typeof(Sh.UnityUI.Dialogs.Achievements.AchievementCrown), false);
            Assert.NotEmpty(crowns);
            Assert.All(crowns, crown => Assert.NotEqual(0, BootedGame.Field<int>(crown, "_level")));
            Gui.CloseActiveDialogs();
            _game.Step(10);
        }

        /// <summary>
        /// The customization dialog's block for a locked limited item (as its items' view shows
        /// it), and the block's button that opens where the item is won.
        /// </summary>
        private void OpenLimitedItem(int flagId)
        {
            // The throne tapped, its customization button, the flags' category, the flag, and the
            // limited block's button (where the flag is won).
            _game.Tap(Game.Instance.Location.Rooms.First(room => room.Room.Type == Room.Types.Type.THRONE).GetCenter());
            // The throne tap selects its room, and Press then asserts that the customize button is
            // enabled.
            Press(ButtonType.CustomizeCastle);
            var dialog = BootedGame.Dialog<CustomizeCastleDialog>();
            // The true argument includes inactive children, so the flags' category button is found
            // even while its object is hidden.
            dialog.GetComponentsInChildren<CustomizeCastleCategoryButton>(true).First(button => button.CategoryId == CustomizeCastleType.CUSTOMIZE_FLAG).OnClick();
            // Precondition: the flag is still locked in the player's customization state.
            Assert.True(Game.Instance.Location.CustomizeCastleManager.IsItemLocked(CustomizeCastleType.CUSTOMIZE_FLAG, flagId));
            // Elements whose private _item is null are skipped, and the first element with this id
            // that has its item info is clicked.
            dialog.GetComponentsInChildren<CustomizeCastleItemElement>(true).First(element => element.ItemId == flagId && BootedGame.Field<CustomizeCastleItemInfo>(element, "_item") != null).OnClicked();
            var block = dialog.GetComponentInChildren<CustomizeCastleItemLimitedBlock>(true);
            // The block's DesaturatableButton holds a Unity Button in its own _button field. The
            // click goes to that inner button, and ten frames let the target dialog show.
            BootedGame.Field<Button>(BootedGame.Field<DesaturatableButton>(block, "_button"), "_button").OnPointerClick(null);
            _game.Step(10);
        }

        [Fact]
        public void TheFestivalsCommanderPathSellsItsCurrencyItsPassStaysUnpaidAndItsLotteryOpens()
        {
            // A commander path prize the player cannot pay opens the currency shop; a pack of the
            // festival's currency bought for diamonds pays it.
            Assert.True(_game.StepUntil(() => Main.Instance.Session.Festival.HasActiveFestival(GameResources.Commerce.CommerceFestivalId), 300), "the festival runs");
            var path = Main.Instance.Session.CommanderPaths.GetCommanderPath(GameResources.Commerce.CommanderPathId);
            // Prize node 1 cannot be paid yet, so UnlockPrize returns false and the currency shop
            // dialog shows.
            Assert.False(path.UnlockPrize(1, null));
            Assert.True(Gui.HasDialog<CurrencyShopDialog>());
            var before = Resources;
            // The shop's first item gives 10 of the festival's currency for 5 diamonds.
            Gui.TryPerformActionOnActiveDialog<CurrencyShopDialog>(shop => BootedGame.Field<List<CurrencyShopItem>>(shop, "_items")[0].OnClick());
            Assert.Equal(before[GameResources.Commerce.FestivalResource] + 10, Game.Instance.Location.OurResources.Current[GameResources.Commerce.FestivalResource]);
            Assert.Equal(before[ResourceType.DIAMOND] - 5, Game.Instance.Location.OurResources.Current[ResourceType.DIAMOND]);
            Gui.CloseActiveDialogs();
            // Chests in storage counted across all stacks by their Count, before the unlock.
            int chests = Game.Instance.Location.Storage.Chests.Sum(chest => chest.Count);
            // Now that it is paid, the same unlock is accepted, and the node turns purchased once
            // the server answers.
            Assert.True(path.UnlockPrize(1, null));
            Assert.True(_game.StepUntil(() => path.GetNode(1).IsPurchased, 300), "the prize is unlocked");
            // The prize, a chest, goes to the storage.
            Assert.Equal(chests + 1, Game.Instance.Location.Storage.Chests.Sum(chest => chest.Count));
            // The unlock spent the 10 just bought, so the festival currency is back at its
            // snapshot value: for example 0, then 10, then 0.
            Assert.Equal(before[GameResources.Commerce.FestivalResource], Game.Instance.Location.OurResources.Current[GameResources.Commerce.FestivalResource]);

            // The collectors' pass, sold in the collection's shop for real money, stays unpaid.
            var set = Main.Instance.Session.Collections.GetCollectionSet(GameResources.Commerce.CollectionSetId);
            set.GetCollectorsPass().OpenCollectorPassDialog();
            var pass = BootedGame.Dialog<Sh.UnityUI.Dialogs.Collections.CollectorPassDialog>();
            Assert.NotNull(pass);
            BuyShopGoodEntityButton buy = pass.GetPurchaseButton();
            // The pass's purchase control wraps a Unity Button in its private _button field.
            // Thirty frames are given for the store's answer.
            BootedGame.Field<Button>(buy, "_button").OnPointerClick(null);
            _game.Step(30);
            Assert.False(set.GetCollectorsPass().IsCollectorsPassEnabled());
            Gui.CloseActiveDialogs();

            // The lottery flag's limited block opens the lottery dialog.
            OpenLimitedItem(GameResources.Commerce.LotteryFlagId);
            Assert.True(Gui.HasDialog<LotteryDialog>());
            Gui.CloseActiveDialogs();
            _game.Step(10);
        }

        [Fact]
        public void TheFestivalsCollectionOpensOnItsCardsAndIsHarvestedForItsChest()
        {
            // Waits up to 300 frames for the festival to be active.
            Assert.True(_game.StepUntil(() => Main.Instance.Session.Festival.HasActiveFestival(GameResources.Commerce.CommerceFestivalId), 300), "the festival runs");
            var set = Main.Instance.Session.Collections.GetCollectionSet(GameResources.Commerce.CollectionSetId);
            // The collection flag's limited block opens the collections dialog.
            OpenLimitedItem(GameResources.Commerce.CollectionFlagId);
            var dialog = BootedGame.Dialog<CollectionsDialog>();
            Assert.NotNull(dialog);
            // The first open shows the set's cards, new to the player; a card opens its info.
            var page = BootedGame.Field<CollectionDialogPageBase>(dialog, "_currentPage");
            Assert.IsType<Sh.UnityUI.Dialogs.Collections.DefaultPage.CollectionDialogPageDefault>(page);
            var cards = page.GetComponentsInChildren<Sh.UnityUI.Dialogs.Collections.CollectionCardSlot>();
            // The set shows two card slots, each with its new mark active.
            Assert.Equal(2, cards.Length);
            Assert.All(cards, card => Assert.True(BootedGame.Field<GameObject>(card, "_newIcon").activeSelf));
            // Clicking the first card's button opens its info dialog, found as the active dialog,
            // and clears that card's new mark.
            BootedGame.Field<Button>(cards[0], "_button").OnPointerClick(null);
            _game.Step(10);
            var info = BootedGame.Dialog<BaseDialog>();
            Assert.Equal("CollectionCardInfoDialog", info.GetType().Name);
            Assert.False(BootedGame.Field<GameObject>(cards[0], "_newIcon").activeSelf);
            info.Hide(true);
            _game.Step(10);

            // The collections tab, then the collection's harvest button: the cards go, its chest opens.
            dialog.GetComponentsInChildren<CollectionCategoryTab>().First(tab => tab.name == "CollectionPageCollections").OnClick();
            page = BootedGame.Field<CollectionDialogPageBase>(dialog, "_currentPage");
            Assert.IsType<Sh.UnityUI.Dialogs.Collections.CollectionsPage.CollectionDialogPageCollections>(page);
            var before = Resources;
            // Single fails the test unless the carousel holds exactly one collection. Harvesting
            // it opens the chest dialog, which Continue dismisses.
            page.GetComponentsInChildren<Sh.UnityUI.Dialogs.Collections.CollectionsPage.CollectionsPageCarouselItem>().Single().OnHarvestClick();
            Continue();
            // The chest gives 5 diamonds. The collection is no longer ready to harvest and counts
            // as harvested at least once.
            Assert.Equal(before[ResourceType.DIAMOND] + 5, Game.Instance.Location.OurResources.Current[ResourceType.DIAMOND]);
            Assert.False(set.GetProgress().IsCollectionReadyToHarvest(GameResources.Commerce.CollectionId));
            Assert.True(set.GetProgress().IsCollectionHarvestedAtLeastOnce(GameResources.Commerce.CollectionId));
            Gui.CloseActiveDialogs();
            _game.Step(10);
        }

        [Fact]
        public void AChestNotStoredIsNotOpenedAndASpinThePlayerCannotPayIsNotSent()
        {
            var before = Resources;
            int chests = Game.Instance.Location.Storage.Chests.Sum(chest => chest.Count);
            // An open request for chest 99, which the test treats as not in storage. After 30
            // frames no chest dialog has shown and the stored count is unchanged.
            Sh.ServerInteraction.OpenChestCommand.Send(99);
            _game.Step(30);
            Assert.False(Gui.HasDialog<OpenChestDialog>());
            Assert.Equal(chests, Game.Instance.Location.Storage.Chests.Sum(chest => chest.Count));

            var lottery = Main.Instance.Session.Lotteries.GetLottery(GameResources.Commerce.LotteryId);
            // The lottery's current round must be initialized before its dialog is shown and given
            // the lottery.
            Assert.True(_game.StepUntil(() => lottery.CurrentLottery.IsInitialized(), 300));
            Gui.ShowDialog<LotteryDialog>().Init(lottery);
            // Watch starts after the lottery dialog has shown, so _shown holds only the dialogs
            // the spin click brings.
            Watch();
            // Too little of the festival's currency: what the checker offers shows instead.
            Assert.True(before[GameResources.Commerce.FestivalResource] < lottery.CurrentLottery.GetResourcesSpinPrice());
            Gui.TryPerformActionOnActiveDialog<LotteryDialog>(dialog => dialog.OnResourceSpinClick());
            // The spin is refused before any request, so the lottery is not locked the way a
            // diamond spin locks it while waiting.
            Assert.False(lottery.IsLocked());
            Assert.NotEmpty(_shown);
            _game.Step(30);
            // After 30 more frames still nothing has been paid.
            Assert.True((Resources - before).IsEmpty());
            Gui.CloseActiveDialogs();
            _game.Step(10);
        }

        [Fact]
        public void AStoredChestOpensWithItsRewardsAndALotterySpinTakesItsPriceAndGivesItsPrizeOnce()
        {
            // Storage must hold at least one chest, or First throws.
            var chest = Game.Instance.Location.Storage.Chests.First();
            var before = Resources;
            Sh.ServerInteraction.OpenChestCommand.Send(chest, null);
            // Continue dismisses the chest dialog, and the chest's 5 diamonds have come.
            Continue();
            Assert.Equal(before[ResourceType.DIAMOND] + 5, Game.Instance.Location.OurResources.Current[ResourceType.DIAMOND]);

            Assert.True(Main.Instance.Session.Lotteries.HasLottery(GameResources.Commerce.LotteryId));
            var lottery = Main.Instance.Session.Lotteries.GetLottery(GameResources.Commerce.LotteryId);
            Assert.True(_game.StepUntil(() => lottery.CurrentLottery.IsInitialized(), 300));
            Gui.ShowDialog<LotteryDialog>().Init(lottery);
            before = Resources;
            // The diamond spin locks the lottery until the server answers; the test waits up to
            // 300 frames for the unlock.
            Gui.TryPerformActionOnActiveDialog<LotteryDialog>(dialog => dialog.OnDiamondSpinClick());
            Assert.True(_game.StepUntil(() => !lottery.IsLocked(), 300));
            // The prize's dialog: its take button.
            Sh.Lottery.LotteryPrizeApplyContent take = null;
            // The prize's take component is searched in the active dialog, inactive children
            // included.
            Gui.TryPerformActionOnActiveDialog<BaseDialog>(dialog => take = dialog.GetComponentInChildren<Sh.Lottery.LotteryPrizeApplyContent>(true));
            take.OnApplyClick();
            _game.Step(10);
            Gui.CloseActiveDialogs();
            _game.Step(10);
            // Five diamonds paid once; a prize of 30 gold or of 20 diamonds won once.
            var won = Resources - before;
            // The spin's price of 5 diamonds is set against each prize: 30 gold gives +30 gold and
            // -5 diamonds, and 20 diamonds gives 0 gold and +15 diamonds. Any other change means a
            // price or prize was counted twice or not at all.
            Assert.True(won[ResourceType.GOLD] == 30 && won[ResourceType.DIAMOND] == -5 || won[ResourceType.GOLD] == 0 && won[ResourceType.DIAMOND] == 15,
                "won " + won[ResourceType.GOLD] + " gold, " + won[ResourceType.DIAMOND] + " diamonds");
        }
    }
}
