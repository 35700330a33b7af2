/*
 * Drives the social features of a booted game that all tests in the BootedGame collection share.
 * Each test presses the castle main screen's buttons or calls dialog handlers directly, steps the
 * game until the client state shows the server's answer, and returns with BackToCastle. Clan
 * membership lives on the session's clan manager and carries from test to test, so tests that need
 * a known membership first call LeaveClan or JoinKnights. A second account comes from OtherPlayer,
 * which authorizes over HTTP and posts protobuf requests with its own session and rising command
 * numbers. Changes that account causes reach the client by push, and StepUntilPushed waits for
 * them while the client pings faster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Google.ProtocolBuffers;
using Scripts.UnityUI.Dialogs.AdminMessages;
using Scripts.UnityUI.Dialogs.Clans;
using Sh;
using Sh.Clans;
using Sh.LocationState;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Chests;
using Sh.UnityUI.Dialogs.Clans;
using Sh.UnityUI.Dialogs.ClanWars;
using Sh.UnityUI.Screens;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// The social jobs in the booted game, each from the castle's main screen and back: clans, the
    /// clan war map, the chat, news and push settings, accounts, the ads chest, gifts and visits.
    /// Another player of the server, where a job needs one, is a game of its own sending its
    /// requests to the server as the client does.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class SocialJobTests
    {
        /// <summary>
        /// The shared fixture: clan membership, news and linked accounts left by one test are what
        /// the next test finds.
        /// </summary>
        private readonly BootedGame _game;

        public SocialJobTests(BootedGame game)
        {
            _game = game;
        }

        /// <summary>
        /// Read from Main.Instance on every access, so it follows whichever session the game
        /// currently holds.
        /// </summary>
        private static IClanManager Clans
        {
            get { return Main.Instance.Session.ClanManager; }
        }

        /// <summary>
        /// The main screen's button of that type, as the location's state enabled it.
        /// </summary>
        private void Press(ButtonType type)
        {
            // GetContextButton gives a nullable value, so the assert checks both that the button
            // exists and that its object is active before the click is invoked.
            MainScreen.ContextButton? button = Main.Instance.ScreenManager.GetScreen<MainScreen>().GetContextButton(type);
            Assert.True(button != null && button.Value.button.gameObject.activeSelf, type + " button shown");
            button.Value.button.onClick.Invoke();
            // Gives the opened dialog or screen steps to appear before the caller looks it up.
            _game.Step(10);
        }

        private void LeaveClan()
        {
            // Does nothing without a clan, so any test may call it whatever the previous test left
            // behind.
            if (Clans.IsPlayerInClan())
            {
                Clans.LeaveClan();
                // Waits for the clan manager to leave its locked state as well as for the
                // membership to end, so that the next clan request is not sent while one is still
                // pending.
                Assert.True(_game.StepUntil(() => !Clans.IsLocked() && !Clans.IsPlayerInClan(), 100));
            }
        }

        /// <summary>
        /// The clans the server finds by the name, as its first answer to the search lists them.
        /// </summary>
        private List<IClanData> SearchClans(string name)
        {
            // AddRange appends every answer that arrives while subscribed; if none arrives within
            // 100 steps, the list comes back empty and First in a caller throws.
            var found = new List<IClanData>();
            Action<IEnumerable<IClanData>> got = found.AddRange;
            Clans.EventDispatcher.ClanSearchResult += got;
            Clans.RequestSearch(name);
            _game.StepUntil(() => found.Count > 0, 100);
            // Unsubscribed so that later searches do not keep filling a list nobody reads.
            Clans.EventDispatcher.ClanSearchResult -= got;
            return found;
        }

        private void JoinKnights()
        {
            // Starting from no clan makes the join below the player's only membership.
            LeaveClan();
            // The search matches part of a name, so "Knights" can also return "Knights of Night";
            // the exact name picks the one clan.
            Clans.TryJoinClan(SearchClans("Knights").First(clan => clan.Name == "Knights"));
            Assert.True(_game.StepUntil(() => Clans.IsPlayerInClan(), 100));
        }

        /// <summary>
        /// Another player of the server: a game of its own, its commands numbered as the client
        /// numbers them.
        /// </summary>
        private class OtherPlayer
        {
            /// <summary>
            /// The server's address, copied from the fixture so requests go where the client's own
            /// requests go.
            /// </summary>
            private readonly string _url;
            private readonly string _session;
            /// <summary>
            /// Incremented before each request, so the authorization goes out as command 1 and
            /// later sends as 2, 3 and so on.
            /// </summary>
            private int _number;

            public OtherPlayer(BootedGame game, string account)
            {
                // Set before the first Send, which posts to it.
                _url = game.Server.Url;
                // The authorization is sent while _session is still null; its response supplies
                // the session id and game id that every later request and assertion uses.
                AuthorizationResponse authorization = Send(BaseRequest.Types.Type.AUTHORIZE, AuthorizationRequest.Cmd,
                    new AuthorizationRequest(account, AccountType.WINDOWS, PlatformType.WINDOWS_PLATFORM, "1", 0, "en")).GetExtension(AuthorizationResponse.Cmd);
                _session = authorization.SessionId;
                Id = authorization.GameId;
            }

            public int Id { get; private set; }

            public BaseResponse Send<T>(BaseRequest.Types.Type type, GeneratedExtensionLite<BaseRequest, T> extension, T value) where T : IMessageLite
            {
                // Each request carries this player's session and the next command number; for
                // example, the third call from this instance sends number 3.
                var request = new BaseRequest(type, 0, ++_number, _session, null).SetExtension(extension, value);
                using (var client = new HttpClient())
                {
                    // Both .Result calls block, so Send returns only after the server's whole
                    // answer has been read.
                    byte[] bytes = client.PostAsync(_url, new ByteArrayContent(request.ToByteArray())).Result.Content.ReadAsByteArrayAsync().Result;
                    // Parsed with SharedProtoRegistry so that extensions such as
                    // AuthorizationResponse.Cmd can be read with GetExtension.
                    return new BaseResponse(CodedInputStream.CreateInstance(bytes), SharedProtoRegistry.instance);
                }
            }
        }

        /// <summary>
        /// Steps until the condition holds, the client pinging every second meanwhile, so what
        /// the server pushes comes with the next ping.
        /// </summary>
        private bool StepUntilPushed(Func<bool> condition)
        {
            // Fast pinging makes server pushes arrive sooner; StandardPing in the finally block
            // restores the normal rate even if the condition throws.
            ServerConnector.Instance.FastPing();
            try
            {
                // At most 150 steps; false when the condition never held.
                return _game.StepUntil(condition, 30 * 5);
            }
            finally
            {
                ServerConnector.Instance.StandardPing();
            }
        }

        [Fact]
        public void Clans_SearchedCreatedJoinedMemberPromotedLeft()
        {
            // Without a clan, the clan dialog opens on its create page, which the assert below
            // relies on.
            LeaveClan();
            // Selecting the clan hall is what enables the main screen's Clan context button.
            RoomBase hall = Sh.Game.Instance.Location.Rooms.GetRoomByType(Sh.Settings.Room.Types.Type.CLAN_HALL);
            Sh.Game.Instance.Location.SetState(MainStateSelectedRoom.Create(hall));
            _game.Step(5);
            Press(ButtonType.Clan);
            var dialog = BootedGame.Dialog<ClanDialog>();
            var create = Object.FindObjectOfType<CreateClanPage>();
            Assert.True(create.gameObject.activeSelf);

            // The search page of a player without a clan (the dialog's second tab) lists the clans
            // to join; a search finds by name.
            var found = new List<IClanData>();
            // Each answer replaces the list instead of appending to it, so the counts below
            // reflect only the latest search: 2 for the open tab, then 1 for "of Night".
            Action<IEnumerable<IClanData>> got = clans => found = clans.ToList();
            Clans.EventDispatcher.ClanSearchResult += got;
            // The tab array is private to the dialog, so it is read by reflection.
            ClanPageControlTab[] tabs = BootedGame.Field<ClanPageControlTab[]>(dialog, "_tabs");
            tabs[1].OnClick();
            var search = Object.FindObjectOfType<SearchToJoinClanPage>();
            // No search has been clicked yet, so this wait shows that opening the tab alone brings
            // an answer.
            Assert.True(_game.StepUntil(() => found.Count == 2, 100));
            search.GetComponentInChildren<UnityEngine.UI.InputField>().text = "of Night";
            search.OnSearchClick();
            Assert.True(_game.StepUntil(() => found.Count == 1, 100));
            Assert.Equal("Knights of Night", found[0].Name);
            Clans.EventDispatcher.ClanSearchResult -= got;

            // A name too short is refused on the page; a good one makes the player its head.
            tabs[0].OnClick();
            var name = create.GetComponentsInChildren<UnityEngine.UI.InputField>().First();
            // A two-letter name; after 20 steps the player must still be without a clan.
            name.text = "Dr";
            create.OnCreateClick();
            _game.Step(20);
            Assert.False(Clans.IsPlayerInClan());
            name.text = "Dragons";
            create.OnCreateClick();
            Assert.True(_game.StepUntil(() => Clans.IsPlayerInClan(), 100));
            Assert.Equal("Dragons", Clans.GetPlayerClan().Name);
            Assert.Equal(ClanMemberRole.HEAD, Clans.GetPlayerRole().Role);

            // Ann joins the open clan; the head promotes her from the member's tooltip.
            var ann = new OtherPlayer(_game, "social-test-ann");
            // Sent from the other account, not through the client; the client sees the new member
            // only through its own updates, hence the 200-step wait.
            ann.Send(BaseRequest.Types.Type.JOIN_CLAN, ClanIdRequest.Cmd, new ClanIdRequest(Clans.GetPlayerClan().Id));
            Assert.True(_game.StepUntil(() => Clans.GetPlayerClan().ContainsMember(ann.Id), 200));
            // Runs the tooltip's change-role action directly on a tooltip info built from the new
            // member, without opening any tooltip UI.
            new Sh.UnityUI.CharacterTooltipButtonLogic.ChangeRole(new TooltipCharacterInfoClanMember(Clans.GetPlayerClan().GetMember(ann.Id)), true).PerformClick();
            Assert.True(_game.StepUntil(() => Clans.GetPlayerClan().GetMember(ann.Id).Role.Role == ClanMemberRole.OFFICER, 100));

            // Left, the player may join another clan: Knights takes anyone.
            LeaveClan();
            JoinKnights();
            // A plain join gives the SOLDIER role, unlike the HEAD role that creating a clan gave.
            Assert.Equal(ClanMemberRole.SOLDIER, Clans.GetPlayerRole().Role);
            LeaveClan();
            _game.BackToCastle();
        }

        [Fact]
        public void ClanWars_MapOfTheClansWarLoadsWithAPointsSquads()
        {
            // The assert below expects Knights to be fighting in the server's data.
            JoinKnights();
            Assert.True(Clans.ClanWars.ShortInfo.IsFighting());
            Clans.ClanWars.TryOpenMainUi(false);
            _game.Step(10);
            // Of the FightingStatePage objects found, the one whose name ends in "(Clone)" is the
            // instantiated copy, and only that one is clicked.
            Object.FindObjectsOfType(typeof(FightingStatePage), false).Cast<FightingStatePage>().First(page => page.name.EndsWith("(Clone)")).OnClick();
            // The map is looked up by the war id from the short info, both for the wait and for
            // the read below.
            Assert.True(_game.StepUntil(() => Main.Instance.Session.ClanWarMaps.GetOrCreate(Clans.ClanWars.ShortInfo.ClanWarId).IsLoaded(), 100));
            var map = Main.Instance.Session.ClanWarMaps.GetOrCreate(Clans.ClanWars.ShortInfo.ClanWarId);
            // The war map of this server data holds two points.
            Assert.Equal(2, map.Points.Count);
            Assert.True(Main.Instance.GuiManager.IsCurrentScreen<ClanWarMapScreen>());

            ((Sh.UI.BattleMap.IMapPointConcreteView) Object.FindObjectsOfType(typeof(ClanWarMapPointView), false)[0]).HandleClick();
            _game.Step(20);
            var pointDialog = BootedGame.Dialog<ClanWarPointDialog>();
            Assert.NotNull(Object.FindObjectsOfType(typeof(ClanWarPointProgressPage), false).SingleOrDefault());
            // The switch button turns the point dialog from its progress page to its squads page.
            pointDialog.OnSwitchButtonClicked();
            Assert.NotNull(Object.FindObjectsOfType(typeof(ClanWarPointSquadsPage), false).SingleOrDefault());
            _game.BackToCastle();
            // Leaving after returning home keeps later tests from starting inside Knights.
            LeaveClan();
        }

        [Fact]
        public void ClanWarSquad_ReplacePanelShownAgainOrTheItemReinitialised_HidesTheMenuButtonEachTime()
        {
            // The carousel item info is built directly, so the test needs no clan war dialog.
            var info = new Sh.UnityUI.Dialogs.ClanWars.Squads.ClanWarSquadCarouselItemInfo(true, 0, 5, 3, true, true, false, true, false, null, false, null);
            info.SetSquad(new Character(Sh.Game.Id, "Me", 1, 0, 1, null, true, 0), new Sh.Units.BattleSquad(null));
            var item = UnityEngine.EngineHost.CreateSceneObject("Squad").AddComponent<Sh.UnityUI.Dialogs.ClanWars.Squads.ClanWarSquadCarouselItem>();
            item.Init(info);
            // Both the content and its tooltip button are private, so they are read by reflection;
            // menuShown looks the button up again on every call.
            var content = BootedGame.Field<Sh.UnityUI.Dialogs.ClanWars.Squads.ClanWarSquadCarouselItemContent>(item, "_currentContent");
            Func<bool> menuShown = () => BootedGame.Field<UnityEngine.RectTransform>(content, "_tooltipButton").gameObject.activeSelf;

            // Each change to ShowReplaceContent must update the menu button at once, with no step
            // between the set and the check.
            info.ShowReplaceContent = true;
            Assert.False(menuShown());
            info.ShowReplaceContent = false;
            Assert.True(menuShown());
            info.ShowReplaceContent = true;
            Assert.False(menuShown());
            // After Clear and a fresh Init with the replace panel still wanted, the button must
            // start out hidden.
            item.Clear();
            item.Init(info);
            Assert.False(menuShown());
            Object.Destroy(item.gameObject);
        }

        [Fact]
        public void ClanWarButtonIcon_EnabledWhileMainIsNotYetMade_ThrowsNothing()
        {
            // The static Instance property is set through reflection, and its current value is
            // kept so it can be put back.
            var instance = typeof(Main).GetProperty("Instance");
            object main = instance.GetValue(null);
            var exceptions = new List<string>();
            // Only messages logged as exceptions are collected; warnings and errors are ignored.
            UnityEngine.Application.LogCallback log = (message, stack, type) =>
            {
                if (type == UnityEngine.LogType.Exception)
                {
                    exceptions.Add(message);
                }
            };
            UnityEngine.Application.logMessageReceived += log;
            try
            {
                // With Main.Instance null, adding the component to an active object runs its
                // start-up callbacks at once, which is the moment under test.
                instance.SetValue(null, null);
                Object.Destroy(new UnityEngine.GameObject("ClanWarButton").AddComponent<ClanWarActionButtonIconSwitcher>().gameObject);
            }
            finally
            {
                // Restored in the finally block so the other tests still find the game's Main.
                instance.SetValue(null, main);
                UnityEngine.Application.logMessageReceived -= log;
            }
            Assert.Empty(exceptions);
            // Destroy takes effect later in the frame, so one step lets it finish.
            _game.Step(1);
        }

        [Fact]
        public void Chat_TwoLinesSentAndShown_BlankLineNotSent()
        {
            var panel = Object.FindObjectOfType<ChatPanel>();
            panel.OnChatClick();
            _game.Step(5);
            var dialog = BootedGame.Dialog<ChatDialog>();
            var input = dialog.GetComponentInChildren<NativeEditBox>(true);
            var messages = Main.Instance.Session.Chat.GetMessages(ChatType.GLOBAL);
            // The global chat may already hold lines from earlier tests, so only simple messages
            // are counted, and the count serves as a baseline.
            int before = messages.AsList().OfType<Sh.Chat.SimpleChatMessage>().Count();
            foreach (string text in new[] { "Hello, castle!", "Who joins the Knights?", "   " })
            {
                // Every message goes through the same steps as typing: open the keyboard, set the
                // text, report the change, then submit.
                dialog.OnOpenKeyboardClicked();
                input.Text = text;
                dialog.OnMessageTextChanged(text);
                dialog.OnSubmitClicked();
                _game.Step(20);
            }
            Func<List<string>> lines = () => messages.AsList().OfType<Sh.Chat.SimpleChatMessage>().Select(line => line.GetText()).ToList();
            Assert.True(_game.StepUntil(() => lines().Count == before + 2, 100));
            // Sorted before comparing because the order in which the two lines come back is not
            // asserted; "Hello…" sorts before "Who…".
            Assert.Equal(new[] { "Hello, castle!", "Who joins the Knights?" }, lines().Skip(before).OrderBy(line => line));

            // The clan tab shows the clan's content, without a fault.
            int faults = BootedGame.Exceptions.Count;
            dialog.SetChatType(ChatType.CLAN);
            _game.Step(10);
            Assert.Empty(BootedGame.Exceptions.Skip(faults));
            dialog.Hide(true);
            _game.BackToCastle();
        }
        [Fact]
        public void News_ReadAndItsRewardCollected_NotificationShown_PushSettingsChanged()
        {
            // The join-request part below needs the player to be without a clan.
            LeaveClan();
            var news = Sh.Game.Instance.Location.News;
            // Back after an absence, the player finds a letter with a reward (once a load: an earlier
            // idle spell of the game may have brought it, and none comes after it); the dialog's
            // Next pages to it.
            System.Threading.Thread.Sleep(6000);
            // The private message list itself, so the condition sees messages as they are added.
            var messages = BootedGame.Field<List<Sh.News.INewsMessage>>(news, "_messages");
            Assert.True(StepUntilPushed(() => messages.OfType<Sh.UnityUI.Dialogs.News.PlayerIsBackNewsMessage>().Any()));
            // Gold before the claim; the reward is checked as a difference from it.
            int gold = Sh.Game.Instance.Location.OurResources.Current[Sh.Settings.ResourceType.GOLD];
            Press(ButtonType.News);
            var content = (OneNewsContent) Object.FindObjectsOfType(typeof(OneNewsContent), false)[0];
            // Bounded by the message count, so the loop ends even if the letter is never reached.
            for (int page = 0; page < messages.Count && !(content.GetCurrentState() is Sh.UnityUI.Dialogs.News.PlayerIsBackNewsMessage); page++)
            {
                BootedGame.Dialog<NewsDialog>().OnNextClick();
            }
            content.ClaimRewardButtonClicked();
            // The 100 gold must be added by the claim itself, with no step between.
            Assert.Equal(gold + 100, Sh.Game.Instance.Location.OurResources.Current[Sh.Settings.ResourceType.GOLD]);
            _game.BackToCastle();

            Assert.True(StepUntilPushed(() => news.GetNonReadNewsCount() > 0));
            int unread = news.GetNonReadNewsCount();
            Press(ButtonType.News);
            // Opening the news tab marks one letter read; for example, 3 unread becomes 2.
            BootedGame.Dialog<NewsDialog>().OnNewsTabClick();
            Assert.Equal(unread - 1, news.GetNonReadNewsCount());
            _game.BackToCastle();

            // Bob declines the player's request to join his clan: the player is told by a letter.
            var bob = new OtherPlayer(_game, "social-test-bob");
            // The other account creates a clan that takes members by request only, so the client's
            // join below becomes a request rather than a membership.
            bob.Send(BaseRequest.Types.Type.CREATE_CLAN, CreateOrEditClanRequest.Cmd, new CreateOrEditClanRequest(
                new ClanInfo(0, "Bob's Guard", 0, ClanInvitePolicy.BY_REQUEST, new ClanInfo.Types.ClanEmblem(1, 201, 201, 201), "", 0, null, 201, null, null)));
            var found = SearchClans("Bob's");
            Clans.TryJoinClan(found[0]);
            // The wait is only for the request to finish; the player stays outside the clan.
            Assert.True(_game.StepUntil(() => !Clans.IsLocked(), 100));
            // The decline names the client by its game id.
            bob.Send(BaseRequest.Types.Type.DECLINE_JOIN_CLAN_REQUEST, ClanPlayerIdRequest.Cmd, new ClanPlayerIdRequest(Sh.Game.Id));
            bob.Send(BaseRequest.Types.Type.LEAVE_CLAN, ClanIdRequest.Cmd, new ClanIdRequest(found[0].Id));
            // The decline letter brings the unread count back to its value before the tab was
            // read.
            Assert.True(StepUntilPushed(() => news.GetNonReadNewsCount() == unread));
            Press(ButtonType.News);
            // Opening the news through the button reads one letter, as the tab did above.
            Assert.Equal(unread - 1, news.GetNonReadNewsCount());
            _game.BackToCastle();

            // A push notification turned off in the settings is turned off on the server.
            Press(ButtonType.Settings);
            BootedGame.Dialog<SettingsDialog>().OnNotificationsClick();
            _game.Step(5);
            var push = BootedGame.Dialog<NotificationsSettingsDialog>();
            // Passing false turns off the notification for the player being attacked.
            push.OnItemClicked(Sh.Settings.PushNotificationType.YOU_WHERE_ATTACKED, false);
            push.Hide(true);
            // Clearing the local set means only the server's answer can put the type back in,
            // which the wait below looks for.
            PushNotificationsManager.DisabledNotifications = new HashSet<Sh.Settings.PushNotificationType>();
            Assert.True(_game.StepUntil(() => PushNotificationsManager.DisabledNotifications.Contains(Sh.Settings.PushNotificationType.YOU_WHERE_ATTACKED), 100));
            _game.BackToCastle();
        }

        /// <summary>
        /// The account a sign-in handed on linked to the game: the link confirmation the game offers
        /// for an account of no game is confirmed (none is offered once the account is linked).
        /// </summary>
        private void Link(AccountType type)
        {
            // Either the confirmation dialog appears, or the account is already linked and no
            // dialog will come.
            Assert.True(_game.StepUntil(() => BootedGame.Dialog<AccountsDialogConfirmLink>() != null || AccountsManager.Instance.GetLinkedAccount(type) != null, 100));
            var confirm = BootedGame.Dialog<AccountsDialogConfirmLink>();
            if (confirm != null)
            {
                // Confirmed only when offered; an account that is already linked skips it.
                confirm.OnConfirmClick();
            }
            Assert.True(_game.StepUntil(() => AccountsManager.Instance.GetLinkedAccount(type) != null, 100), type + " linked");
        }

        [Fact]
        public void Accounts_FacebookAndGooglePlaySignedInAndLinked_AnotherFacebookAccountRefused()
        {
            Press(ButtonType.Settings);
            BootedGame.Dialog<SettingsDialog>().OnAccountsClick();
            _game.Step(5);
            var accounts = BootedGame.Dialog<AccountsDialogLinkage>();
            accounts.OnFacebookClick();
            Link(AccountType.FACEBOOK);
            accounts.OnAccountsClick();
            // GetBindedAccountType gives the platform's account type, and the accounts button
            // signs in to that type.
            Link(AccountsManager.GetBindedAccountType());

            // Another facebook account while one is linked: refused with the game's message.
            int linked = AccountsManager.Instance.LinkedAccounts.Count;
            // Checks an account id that differs from the linked Facebook one, as a user action
            // would, which makes the game answer with a dialog.
            CheckAccountsCommand.Send("social-test-other-facebook", AccountType.FACEBOOK, CheckAccountsCommand.SendContext.UserAction);
            Assert.True(_game.StepUntil(() => BootedGame.Dialog<SimpleDialog>() != null, 100));
            // Compared with the key string, as the label holds it.
            Assert.Equal("LID.CheckAccounts.LinkedToOtherFB.Title", BootedGame.Field<UnityEngine.UI.Text>(BootedGame.Dialog<SimpleDialog>(), "_labelText").text);
            Assert.Null(BootedGame.Dialog<AccountsDialogConfirmLink>());
            Assert.Equal(linked, AccountsManager.Instance.LinkedAccounts.Count);
            _game.BackToCastle();
        }

        /// <summary>
        /// The ads chest's Watch (its info dialog's button), from the castle.
        /// </summary>
        private void PressAdsChest(AdsChestGoodEntity chest)
        {
            // Each press starts from the castle, even in the middle of a test.
            _game.BackToCastle();
            chest.TryPurchase();
            _game.Step(5);
            // The info dialog's single button either starts the video or claims the chest,
            // depending on the chest's state.
            BootedGame.Dialog<AdsChestContentInfoDialog>().OnButtonClick();
        }

        [Fact]
        public void Ads_ChestEarnedByItsVideoAndClaimed_RefusedWhileItCoolsDown()
        {
            Press(ButtonType.Shop);
            // Single also asserts that the normal shop holds exactly one ads chest.
            var chest = ShopManager.GetShop<NormalShop>().GetShopGoods().OfType<AdsChestGoodEntity>().Single();
            Assert.Equal(AdsChestGoodEntity.AdsChestState.CanWatch, chest.State);
            // The video plays; the server, told by the ad service, answers the game's next request.
            PressAdsChest(chest);
            Assert.True(_game.StepUntil(() => chest.State == AdsChestGoodEntity.AdsChestState.CanClaimChest, 100));
            PressAdsChest(chest);
            // The claim both starts the cooldown and opens the chest dialog; the wait allows up to
            // 300 steps for both.
            Assert.True(_game.StepUntil(() => chest.State == AdsChestGoodEntity.AdsChestState.UnderCooldown && BootedGame.Dialog<OpenChestDialog>() != null, 300));
            BootedGame.Dialog<OpenChestDialog>().ContinueClick();
            Assert.True(_game.StepUntil(() => BootedGame.Dialog<OpenChestDialog>() == null, 300));
            // A third press while the chest is cooling down.
            PressAdsChest(chest);
            _game.Step(5);
            // The refusal is checked by its message key among the game's shown messages.
            Assert.Contains("LID.Shop.AdsChest.CooldownNotification", BootedGame.Messages());
            _game.BackToCastle();
        }

        [Fact]
        public void Friends_FacebookFriendsWhoPlayListed_GiftTaken_PlayerVisitedAndBackHome()
        {
            Press(ButtonType.Rating);
            BootedGame.Dialog<RatingAndFriendsDialog>().SelectTab(RatingAndFriendsDialog.PageType.Friends);
            _game.Step(5);
            // Logged in with Facebook, its account linked: the friends who play come.
            ((FriendsPage) Object.FindObjectsOfType(typeof(FriendsPage), false).Single()).OnFacebookLoginClick();
            Link(AccountType.FACEBOOK);
            var friends = Main.Instance.Session.FriendsManager;
            // A friend other than the player's own character shows that the list came from the
            // server's friends.
            Assert.True(_game.StepUntil(() => friends.Friends.Any(friend => friend.FriendInfo.Character.Id != Sh.Game.Id), 100));
            _game.BackToCastle();

            var cid = new OtherPlayer(_game, "social-test-cid");
            // The gift is addressed to the client's game id.
            cid.Send(BaseRequest.Types.Type.SEND_GIFT, SendGiftRequest.Cmd, new SendGiftRequest(Sh.Game.Id, new AccountData("", AccountType.WINDOWS)));
            var gifts = Main.Instance.Session.GiftsManager;
            Assert.True(StepUntilPushed(() => gifts.ReceivedGifts.Any(gift => gift.Donor.Character.Id == cid.Id)));
            // Taking the gift must lower this value by one; for example, 5 becomes 4.
            int takes = gifts.LeastTakeAmount;
            // Taken whatever the storage holds, as the no-place question's Take does.
            Main.Instance.GuiManager.ShowDialog<FriendsGiftsDialog>().TakeGift(gifts.ReceivedGifts.First(gift => gift.Donor.Character.Id == cid.Id), true);
            // The gift must also leave the received list, so a second take of it is not possible.
            Assert.True(_game.StepUntil(() => gifts.LeastTakeAmount == takes - 1 && gifts.ReceivedGifts.All(gift => gift.Donor.Character.Id != cid.Id), 100));
            _game.BackToCastle();

            // The visit starts from a tooltip built on the other account's id, without opening any
            // profile UI.
            new Sh.UnityUI.CharacterTooltipButtonLogic.Visit(new TooltipCharacterInfo(new Character(cid.Id, "Cid", 1, 0, 1, null, true, 0))).PerformClick();
            // Loading another location can take long, so the bound is 1800 steps.
            Assert.True(_game.StepUntil(() => Sh.Game.IsVisitLocation() && Main.Instance.SceneController.IsGameInitComplete, 30 * 60));
            Main.Instance.ScreenManager.GetScreen<VisitScreen>().HandleGoHome();
            Assert.True(_game.StepUntil(() => Sh.Game.IsOurNormalLocation() && Main.Instance.SceneController.IsGameInitComplete, 30 * 60));
            _game.BackToCastle();
        }
    }
}
