using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GameServer;
using Sh;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.News;
using Sh.UnityUI.Dialogs.News.CustomNews;
using Sh.UnityUI.Screens;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using ResourceType = Sh.Settings.ResourceType;

namespace Game.Tests
{
    /// <summary>
    /// The people jobs on the booted game, as the player's buttons run them: a clan member's profile
    /// and a present sent, the clan's duels, donations and gift in the clan chat, votings from the
    /// news, and the support service from the settings. The other members of the server's clan
    /// Knights (Ann and Bob) answer the player's moves a few seconds later.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class PeopleJobTests
    {
        private readonly BootedGame _game;

        public PeopleJobTests(BootedGame game)
        {
            _game = game;
        }

        private static IClanManager Clans
        {
            get { return Main.Instance.Session.ClanManager; }
        }

        private static int Gold
        {
            get { return Sh.Game.Instance.Location.OurResources.Current[ResourceType.GOLD]; }
        }

        /// <summary>
        /// Steps until the condition holds, the client pinging every second meanwhile, so what the
        /// server's players do comes with the next ping.
        /// </summary>
        private bool StepUntilPushed(Func<bool> condition)
        {
            ServerConnector.Instance.FastPing();
            try
            {
                return _game.StepUntil(condition, 30 * 30);
            }
            finally
            {
                ServerConnector.Instance.StandardPing();
            }
        }

        private void JoinKnights()
        {
            if (Clans.IsPlayerInClan())
            {
                Clans.LeaveClan();
                Assert.True(_game.StepUntil(() => !Clans.IsLocked() && !Clans.IsPlayerInClan(), 100));
            }
            var found = new List<IClanData>();
            Action<IEnumerable<IClanData>> got = found.AddRange;
            Clans.EventDispatcher.ClanSearchResult += got;
            Clans.RequestSearch("Knights");
            _game.StepUntil(() => found.Count > 0, 100);
            Clans.EventDispatcher.ClanSearchResult -= got;
            Clans.TryJoinClan(found.First(clan => clan.Name == "Knights"));
            Assert.True(_game.StepUntil(() => Clans.IsPlayerInClan() && !Clans.IsLocked(), 100));
        }

        private void LeaveClan()
        {
            _game.BackToCastle();
            Clans.LeaveClan();
            Assert.True(_game.StepUntil(() => !Clans.IsLocked() && !Clans.IsPlayerInClan(), 100));
        }

        /// <summary>
        /// The chat panel's button and the chat's clan tab: the clan's content.
        /// </summary>
        private ClanChatContent OpenClanChat()
        {
            Object.FindObjectOfType<ChatPanel>().OnChatClick();
            _game.Step(5);
            var chat = BootedGame.Dialog<ChatDialog>();
            chat.SetChatType(ChatType.CLAN);
            _game.Step(10);
            return BootedGame.Field<ClanChatContent>(chat, "_clanContent");
        }

        /// <summary>
        /// Whether the game shows the message (messages queue behind one another).
        /// </summary>
        private bool Shown(string text)
        {
            return _game.StepUntil(() => BootedGame.Messages().Contains(text), 150);
        }

        private static List<T> ClanEvents<T>()
        {
            return Clans.GetClanEvents().Events.OfType<T>().ToList();
        }

        /// <summary>
        /// The presents view's Send opens the presents dialog: the present is chosen (where the
        /// carousel stops), Send, and the confirmation's Buy.
        /// </summary>
        private void SendPresent(ProfilePresentsView view, int presentId)
        {
            view.OnSendPresentClick();
            var dialog = BootedGame.Dialog<PresentsPurchaseDialog>();
            object scroller = BootedGame.Field<object>(BootedGame.Field<object>(dialog, "_resourcesPresentsCarousel"), "_scroller");
            scroller.GetType().GetMethod("SelectElement", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(scroller, new object[] { DataHelper.Presents.GetPresent(presentId) });
            BootedGame.Field<UnityEngine.UI.Button>(dialog, "_sendCurrentPresentButton").onClick.Invoke();
            _game.Step(5);
            BootedGame.Field<UnityEngine.UI.Button>(BootedGame.Dialog<BuyForResourceDialog>(), "_buyButton").onClick.Invoke();
            _game.Step(40);
        }

        [Fact]
        public void Profile_AMembersProfileShown_PresentSentForGold_OneTooDearRefused()
        {
            JoinKnights();
            IClanMemberDataProvider ann = Clans.GetPlayerClan().Members.First(member => member.Name == "Ann");
            new Sh.UnityUI.CharacterTooltipButtonLogic.Profile(new TooltipCharacterInfoClanMember(ann), null).PerformClick();
            var profile = BootedGame.Dialog<ProfileDialog>();
            Assert.True(_game.StepUntil(() => BootedGame.Field<ProfileData>(profile, "_data") != null, 150), "Ann's profile loads");
            Assert.Equal("Ann", BootedGame.Field<UnityEngine.UI.Text>(profile, "_characterNameLabel").text);

            // Scrolled down to its presents, the presents view's Send opens the presents dialog.
            BootedGame.Field<LazyScrollRect>(profile, "_lazyScroll").ScrollToIndex(1);
            ProfilePresentsView view = BootedGame.Field<IEnumerable>(profile, "_profileViews").OfType<ProfilePresentsView>().First();
            int gold = Gold;
            SendPresent(view, GameResources.Presents[0].Id);
            Assert.Equal(gold - GameResources.CheapPresentGold, Gold);
            Assert.Equal(new[] { GameResources.Presents[0].Id }, Main.Instance.Session.Presents.GetReceivedPresents(ann.GameId).Select(present => present.GetId()));

            // The present dearer than the castle's gold: the game refuses it and sends nothing.
            SendPresent(view, GameResources.Presents[1].Id);
            Assert.Equal(gold - GameResources.CheapPresentGold, Gold);
            Assert.Single(Main.Instance.Session.Presents.GetReceivedPresents(ann.GameId));
            LeaveClan();
        }

        [Fact]
        public void Duels_BidFoughtByAMember_SecondBidCancelled_OwnBidNotAccepted()
        {
            JoinKnights();
            ClanChatContent content = OpenClanChat();
            content.OnInitiateDuelClicked();
            Assert.True(_game.StepUntil(() => !Clans.IsLocked() && Clans.IsDuelInitiated(), 100), "the bid is posted");
            ClanEventDuelInitiate own = ClanEvents<ClanEventDuelInitiate>().Single(bid => bid.Initiator.GameId == Sh.Game.Id);

            // The player's own bid accepted: refused with the game's message.
            own.TryAccept();
            Assert.True(Shown("LID.Duel.Error.Accept.Self"));

            // A member fights the bid: its result comes to the chat.
            Assert.True(StepUntilPushed(() => ClanEvents<ClanEventDuelResult>().Any(result => result.Initiator.GameId == Sh.Game.Id)), "a member fights the bid");
            Assert.False(Clans.IsDuelInitiated());

            content.OnInitiateDuelClicked();
            Assert.True(_game.StepUntil(() => !Clans.IsLocked() && Clans.IsDuelInitiated(), 100));
            content.OnCancelDuelClicked();
            Assert.True(_game.StepUntil(() => !Clans.IsLocked() && !Clans.IsDuelInitiated(), 100), "the second bid is cancelled");
            Assert.DoesNotContain(ClanEvents<ClanEventDuelInitiate>(), bid => bid.Initiator.GameId == Sh.Game.Id);
            LeaveClan();
        }

        [Fact]
        public void Donations_RequestAnsweredByTwoMembers_SecondRequestRefused_ClanGiftTaken()
        {
            JoinKnights();
            ClanChatContent content = OpenClanChat();
            var button = BootedGame.Field<RequestResourcesButton>(content, "_requestResourcesButton");
            button.OnClick();
            List<RequestResourcesDonateOption> options = BootedGame.Field<List<RequestResourcesDonateOption>>(BootedGame.Dialog<RequestResourcesDonateDialog>(), "_options");
            Assert.Equal(ResourceType.GOLD, BootedGame.Field<ResourceType>(options[0], "_resourceType"));
            int gold = Gold;
            options[0].OnClick();
            Assert.True(_game.StepUntil(() => !Clans.IsLocked() && Clans.GetDonateSystem().RequestIsOnCooldown(), 100), "the request is placed");

            // Asked again while the request cools down (the button shows it): refused, no dialog.
            _game.Step(30);
            button.OnClick();
            Assert.True(Shown("LID.Clan.RequestResources.OnCooldown"));
            Assert.Null(BootedGame.Dialog<RequestResourcesDonateDialog>());

            // Ann and Bob donate a piece each.
            Assert.True(StepUntilPushed(() => Gold == gold + 2 * GameResources.DonatePieceSize), "two donations arrive");

            // Ann's gift to the clan, taken from its line in the chat.
            var gift = Main.Instance.Session.Chat.GetMessages(ChatType.CLAN).AsList().OfType<Sh.Chat.ClanChatMessageClanGift>().First();
            BootedGame.Field<ChatCarousel>(BootedGame.Dialog<ChatDialog>(), "_carousel").ScrollTo(gift, true);
            _game.Step(3);
            Object.FindObjectsOfType(typeof(ChatCarouselItemContentClanGift), true).Cast<ChatCarouselItemContentClanGift>()
                .First(item => BootedGame.Field<object>(item, "ChatMessage") == gift).OnClick();
            Assert.True(_game.StepUntil(() => Gold == gold + 2 * GameResources.DonatePieceSize + GameResources.ClanGiftGold, 100), "the gift's gold comes");
            LeaveClan();
        }

        [Fact]
        public void Voting_TwoVotingsVotedFromTheNews_SecondVoteRefused()
        {
            Object.FindObjectOfType<MainScreen>().GetContextButton(ButtonType.News).Value.button.OnPointerClick(null);
            _game.Step(10);
            List<VotingNewsMessage> votings = BootedGame.Field<IDictionary>(BootedGame.Dialog<Scripts.UnityUI.Dialogs.AdminMessages.NewsDialog>(), "_categories").Values
                .Cast<IEnumerable>().SelectMany(messages => messages.OfType<VotingNewsMessage>()).ToList();
            Assert.Equal(2, votings.Count);
            foreach (VotingNewsMessage voting in votings.Concat(votings.Take(1)))
            {
                BootedGame.Dialog<Scripts.UnityUI.Dialogs.AdminMessages.NewsDialog>().ShowOnCategory(AdminMessage.Types.Category.MESSAGE, voting);
                _game.Step(5);
                VoteNewsMessageContent view = Object.FindObjectsOfType(typeof(VoteNewsMessageContent), false).Cast<VoteNewsMessageContent>()
                    .First(content => BootedGame.Field<object>(content, "Message") == voting);
                view.GetComponentsInChildren<VoteItem>(true).First(item => BootedGame.Field<Sh.Settings.VoteVariant>(item, "_variantData").Id == 2).OnVoteClick();
                _game.Step(3);
                BootedGame.Dialog<SimpleDialog>()?.OnYesButton();
                _game.Step(20);
                Assert.Equal(2, voting.GetVotedVariant());
            }
            // The vote again in the first voting: refused with the game's message (the vote stands).
            Assert.True(Shown("LID.NewsDialog.VoteMail.AlreadyVoted"));
            _game.BackToCastle();
        }

        [Fact]
        public void Support_ReplyBadgeShownFromTheLoadsCheck_SupportOpened_LaterCheckSkipped()
        {
            Object.FindObjectOfType<MainScreen>().GetContextButton(ButtonType.Settings).Value.button.OnPointerClick(null);
            _game.Step(10);
            var settings = BootedGame.Dialog<SettingsDialog>();
            UnityEngine.UI.Text count = BootedGame.Field<UnityEngine.UI.Text>(BootedGame.Field<object>(settings, "_supportCounter"), "_count");
            Assert.True(SupportDelegate.HasRepliedTickets, "the load's ticket check found a reply");
            Assert.Equal("1", count.text);

            settings.OnSupportClick();
            _game.Step(5);
            Assert.False(SupportDelegate.HasRepliedTickets);
            Assert.False(count.gameObject.activeSelf);

            // A later load within 12 hours of the check does not check again.
            int checkedAt = SharedData.Common.LoadInt("SupportTicketCheckTimestamp", 0);
            System.Threading.Thread.Sleep(1100);
            typeof(CheckSupportTicketsStatus).GetMethod("Perform", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new CheckSupportTicketsStatus(), null);
            Assert.Equal(checkedAt, SharedData.Common.LoadInt("SupportTicketCheckTimestamp", 0));
            _game.BackToCastle();
        }
    }
}
