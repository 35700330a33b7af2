/*
 * Unit tests of clan role changes, store purchases, limited goods and collection progress, built
 * from hand-made settings objects and needing no booted game. FeaturesTests links four roles into
 * a chain from soldier to head and gives ClanChangeRoleOperationFactory three callbacks that
 * record requests into _sent, so each test checks both the operation's verdict and what it would
 * have sent. Member and Clan are stubs: the members that throw NotSupportedException make any read
 * of them fail the test. ShopTests work on ShopManager's static purchase state and on
 * LimitedGoodShopBehaviour. CollectionsTests build a one-group collection set and feed it entries
 * shaped like the server's.
 */
using System;
using System.Collections.Generic;
using Sh;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.Settings;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Clan role rights: who may promote or demote whom, as ClanManager builds its role operations
	/// through ClanChangeRoleOperationFactory over the clan's linked roles.
	/// </summary>
	public class FeaturesTests
	{
		/// <summary>
		/// A ClanRole whose definition carries the role, the role's name as its alias, a priority
		/// and the default authorities, with null as the second base argument. It exists so the
		/// tests can reach the protected linking.
		/// </summary>
		private class LinkedRole : ClanRole
		{
			public LinkedRole(ClanMemberRole role, int priority)
				: base(new GlobalClanSettings.Types.ClanRoleDefinition(role, role.ToString(), priority, GlobalClanSettings.Types.RoleAuthorities.DefaultInstance), null)
			{
			}

			/// <summary>
			/// Exposes SetPreviousAndNext, so the constructor below can link the roles into a
			/// chain.
			/// </summary>
			public void Link(IClanRole previous, IClanRole next)
			{
				SetPreviousAndNext(previous, next);
			}
		}

		/// <summary>
		/// A member with fixed values apart from its id and role. Its name is built from the id,
		/// for example "m2" for id 2.
		/// </summary>
		private class Member : IClanMemberDataProvider
		{
			public Member(int id, IClanRole role)
			{
				GameId = id;
				Role = role;
			}

			public int ClanResources { get { return 0; } }
			public int Donations { get { return 0; } }
			public string Name { get { return "m" + GameId; } }
			public int Level { get { return 1; } }
			public int Rating { get { return 0; } }
			public IClanRole Role { get; private set; }
			public int GameId { get; private set; }
			public int ClanId { get { return 1; } }
			public int JoinTime { get { return 0; } }
			public bool IsOnline { get { return true; } }
		}

		/// <summary>
		/// Only the substitution and high-rank answers can be switched. Members that throw fail a
		/// test if they are read.
		/// </summary>
		private class Clan : IClanDataFull
		{
			/// <summary>
			/// False by default: the clan has no substitution.
			/// </summary>
			public bool Substitution;
			/// <summary>
			/// True by default, so new Clan() reports free high-rank places.
			/// </summary>
			public bool FreeHighRank = true;

			public bool HasSubstitution() { return Substitution; }
			public bool HasFreePlaceInHighRanks() { return FreeHighRank; }
			public int OnlineMembersCount { get { throw new NotSupportedException(); } }
			public IClanMemberDataProvider GetMember(int characterId) { throw new NotSupportedException(); }
			public IEnumerable<IClanMemberDataProvider> Members { get { throw new NotSupportedException(); } }
			public bool ContainsMember(int characterId) { throw new NotSupportedException(); }
			public int Id { get { return 1; } }
			public string Name { get { return "clan"; } }
			public int Rating { get { return 0; } }
			public ClanInfo.Types.ClanEmblem Emblem { get { throw new NotSupportedException(); } }
			public string Description { get { return string.Empty; } }
			public int MembersCount { get { return 0; } }
			public int MaxMembersCount { get { return 0; } }
			public ClanInvitePolicy InvitePolicy { get { throw new NotSupportedException(); } }
			public int MinRatingToJoin { get { return 0; } }
			public Sh.Settings.Locale Locale { get { throw new NotSupportedException(); } }
			public ClanInfo AsProto() { throw new NotSupportedException(); }
			public bool IsFull() { return false; }
			public int ClanWarRating { get { return 0; } }
			public IClanRole GetRole(ClanMemberRole roleType) { throw new NotSupportedException(); }
			public IClanRole DefaultRole { get { throw new NotSupportedException(); } }
			public void ChangeRoleAlias(ClanMemberRole roleType, string extensionEventAlias) { throw new NotSupportedException(); }
			/// <summary>
			/// Returns the stub itself, so any conversion to full info keeps the same switches.
			/// </summary>
			public IClanDataFull ConvertToFullInfo() { return this; }
			public IList<IClanRole> GetAllRoles() { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Priorities rise from 1 to 4 along the chain: soldier, officer, substitution, head.
		/// </summary>
		private readonly LinkedRole _soldier = new LinkedRole(ClanMemberRole.SOLDIER, 1);
		private readonly LinkedRole _officer = new LinkedRole(ClanMemberRole.OFFICER, 2);
		private readonly LinkedRole _substitution = new LinkedRole(ClanMemberRole.SUBSTITUTION, 3);
		private readonly LinkedRole _head = new LinkedRole(ClanMemberRole.HEAD, 4);
		/// <summary>
		/// Records each request the factory's callbacks receive. xUnit builds a new instance per
		/// test, so the list always starts empty.
		/// </summary>
		private readonly List<string> _sent = new List<string>();
		private readonly ClanChangeRoleOperationFactory _factory;

		/// <summary>
		/// Each role is linked to its neighbours; the chain ends at null on both sides, below the
		/// soldier and above the head.
		/// </summary>
		public FeaturesTests()
		{
			_soldier.Link(null, _officer);
			_officer.Link(_soldier, _substitution);
			_substitution.Link(_officer, _head);
			_head.Link(_substitution, null);
			// The three callbacks record "demote", "promote" and "switch" followed by the member's
			// id. The tests read these strings to tell which request an operation made.
			_factory = new ClanChangeRoleOperationFactory(
				member => _sent.Add("demote " + member.GameId),
				member => _sent.Add("promote " + member.GameId),
				member => _sent.Add("switch " + member.GameId));
		}

		[Fact]
		public void HeadPromotingTheSubstitutionHandsOverTheClan()
		{
			// The head promotes the member who holds the substitution role while the clan has a
			// substitution.
			var operation = _factory.Promote(new Clan { Substitution = true }, new Member(1, _head), new Member(2, _substitution));

			Assert.Equal(ClanChangeRoleOperationResult.Success, operation.CanBePerformed());
			// The next role is the head, the role above substitution in the chain.
			Assert.Same(_head, operation.GetNextRole());
			operation.Perform();
			// Exactly one switch request is sent for member 2, and no promote request.
			Assert.Equal(new[] { "switch 2" }, _sent);
		}

		[Fact]
		public void SecondSubstitutionIsRefusedAndNothingIsSent()
		{
			// Promoting an officer would make a second substitution while the clan already has
			// one.
			var operation = _factory.Promote(new Clan { Substitution = true }, new Member(1, _head), new Member(3, _officer));

			Assert.Equal(ClanChangeRoleOperationResult.SubstitutionAlreadyExists, operation.CanBePerformed());
			// Perform is still called after the refused verdict, and it must record nothing.
			operation.Perform();
			Assert.Empty(_sent);
		}

		[Fact]
		public void MembersChangeOnlyRolesBelowTheirOwn()
		{
			// An officer cannot demote another officer: rights reach only roles below one's own.
			Assert.Equal(ClanChangeRoleOperationResult.NotEnoughRights, _factory.Demote(new Clan(), new Member(1, _officer), new Member(2, _officer)).CanBePerformed());
			// Promotion between equal roles is refused the same way.
			Assert.Equal(ClanChangeRoleOperationResult.NotEnoughRights, _factory.Promote(new Clan(), new Member(1, _officer), new Member(2, _officer)).CanBePerformed());
			// The head has the rights here, but the clan reporting no free high-rank place turns
			// the promotion down with NotEnoughPlace.
			Assert.Equal(ClanChangeRoleOperationResult.NotEnoughPlace, _factory.Promote(new Clan { FreeHighRank = false }, new Member(1, _head), new Member(2, _soldier)).CanBePerformed());

			// The head demotes an officer; with the default clan stub the operation goes ahead.
			var demote = _factory.Demote(new Clan(), new Member(1, _head), new Member(2, _officer));
			// The role below officer in the chain is soldier.
			Assert.Same(_soldier, demote.GetNextRole());
			demote.Perform();
			Assert.Equal(new[] { "demote 2" }, _sent);
		}
	}

	/// <summary>
	/// Store (real money) purchases and limited goods, as the shops run them.
	/// </summary>
	public class ShopTests
	{
		[Fact]
		public void StorePurchaseCompletesOnlyWhenPaid()
		{
			// Counts the calls to the purchase's completion callback.
			var completed = 0;
			// ShopManager's purchase state is static, so it is shared with anything else in the
			// process that starts a purchase.
			ShopManager.DiamondPurchaseStarted(new Sh.BuyablePresentWrapper(null, () => completed++));
			Assert.True(ShopManager.DiamondPurchaseInProgress);

			// A failed payment clears the in-progress flag and never calls the callback.
			ShopManager.DiamondPurchaseCompleted(false);
			Assert.False(ShopManager.DiamondPurchaseInProgress);
			Assert.Equal(0, completed);

			ShopManager.DiamondPurchaseStarted(new Sh.BuyablePresentWrapper(null, () => completed++));
			// The second completion arrives after the purchase has already ended, so the callback
			// runs only once and the count stays at 1.
			ShopManager.DiamondPurchaseCompleted(true);
			ShopManager.DiamondPurchaseCompleted(true);
			Assert.Equal(1, completed);
		}

		[Fact]
		public void LimitedGoodIsSoldUntilTheSmallerCountRunsOut()
		{
			// A null first argument and a fresh mutable events dispatcher are enough for the limit
			// checks.
			var limits = new LimitedGoodShopBehaviour(null, new ShopEventsDispatcher.Mutable());
			// Two count lists each name good 7, once with 3 and once with 1. By the test's claim
			// the smaller, 1, bounds the sales, so a single purchase exhausts it.
			limits.Init(new List<ShopGoodCountEntry> { new ShopGoodCountEntry(7, 3) }, new List<ShopGoodCountEntry> { new ShopGoodCountEntry(7, 1) });
			// Goods are matched by id: 7 appears in the lists, 8 in neither.
			var limited = new FakeShopGoodForSearchById();
			limited.SetId(7);
			var free = new FakeShopGoodForSearchById();
			free.SetId(8);

			Assert.True(limits.HasLimit(limited));
			Assert.True(limits.CanPerformPurchase(limited));
			limits.PurchaseCompleted(limited);
			// After one purchase good 7 can no longer be bought and is hidden from the shop.
			Assert.False(limits.CanPerformPurchase(limited));
			Assert.False(limits.IsVisibleShopGood(limited));
			// A good absent from both lists has no limit and can always be bought.
			Assert.False(limits.HasLimit(free));
			Assert.True(limits.CanPerformPurchase(free));
		}
	}

	/// <summary>
	/// Collection quests and rewards, counted from the harvests the server reports.
	/// </summary>
	public class CollectionsTests
	{
		/// <summary>
		/// One default card shared by collections 10 and 11 in group 1. Quest 5 carries one harvest
		/// rule, and the set holds that quest.
		/// </summary>
		private static Sh.Collections.CollectionSetManager CreateSet()
		{
			var card = new Sh.Collections.Data.CollectionCard(Sh.Settings.CollectionCard.DefaultInstance);
			var cards = new List<Sh.Collections.Data.CollectionCard> { card }.AsReadOnly();
			var first = new Sh.Collections.Data.CardsCollection(new Collection(10, 0, "c10", new List<int> { card.Id }), cards);
			var second = new Sh.Collections.Data.CardsCollection(new Collection(11, 0, "c11", new List<int> { card.Id }), cards);
			var groupData = new Sh.Settings.CollectionGroup(1, "g1", null, null, null);
			var group = new Sh.Collections.Data.CollectionGroup(groupData, new List<Sh.Collections.Data.CardsCollection> { first, second }.AsReadOnly(), CollectorPassSettings.DefaultInstance);
			var quest = new CollectionGroupReward(5, 0, "q5", new List<CollectionGroupReward.Types.HarvestGroupRule> { new CollectionGroupReward.Types.HarvestGroupRule(1, 2) }, false);
			var setData = new Sh.Settings.CollectionSet(3, new ProgressReward(2, null), null, null, new List<CollectionGroupReward> { quest }, null);
			return new Sh.Collections.CollectionSetManager(new Sh.Collections.Data.CollectionSet(setData, new List<Sh.Collections.Data.CollectionGroup> { group }.AsReadOnly(), CollectorPassSettings.DefaultInstance));
		}

		/// <summary>
		/// Builds a server-style state entry: the card count for the default card, the ids of
		/// quests already collected, and one harvested entry for each id given. The params array
		/// may be empty, which means nothing is harvested.
		/// </summary>
		private static CollectionsEntry State(int cardCount, IList<int> collectedQuests, params int[] harvested)
		{
			var collections = new List<CollectionsEntry.Types.HarvestedCollectionInfo>();
			foreach (var id in harvested)
			{
				collections.Add(new CollectionsEntry.Types.HarvestedCollectionInfo(id, false, 1));
			}
			var cards = new List<CollectionsEntry.Types.CardInfo> { new CollectionsEntry.Types.CardInfo(Sh.Settings.CollectionCard.DefaultInstance.Id, cardCount) };
			return new CollectionsEntry(new CollectionsEntry.Types.GlobalReward(false, false, null, null), false, cards, collectedQuests, collections);
		}

		[Fact]
		public void QuestAndFullRewardOpenWhenEnoughCollectionsAreHarvested()
		{
			var set = CreateSet();
			// Collection 10 is harvested and no card is held.
			set.SetState(State(0, new List<int>(), 10));

			// Quest 5 counts 1 of the 2 harvests it needs.
			Assert.Equal(1, set.GetQuestProgress(5).Current);
			Assert.Equal(2, set.GetQuestProgress(5).Max);
			Assert.False(set.CanCollectRewardForQuest(5));
			// With no card held, collection 11 is not ready to harvest.
			Assert.False(set.IsCollectionReadyToHarvest(11));
			Assert.False(set.IsReadyToCollectFullReward());

			// With one card and both collections harvested, the quest, collection 11 and the full
			// reward all become available.
			set.SetState(State(1, new List<int>(), 10, 11));
			Assert.True(set.CanCollectRewardForQuest(5));
			Assert.True(set.IsCollectionReadyToHarvest(11));
			Assert.True(set.IsReadyToCollectFullReward());

			// Listing quest 5 as collected means its reward can no longer be claimed.
			set.SetState(State(1, new List<int> { 5 }, 10, 11));
			Assert.True(set.IsQuestsCollected(5));
			Assert.False(set.CanCollectRewardForQuest(5));
		}

		[Fact]
		public void CollectorsPassGivesItsExtraRewardOnlyForListedCollectionsAndPicksTheLetterByReason()
		{
			var card = new Sh.Collections.Data.CollectionCard(Sh.Settings.CollectionCard.DefaultInstance);
			var cards = new List<Sh.Collections.Data.CollectionCard> { card }.AsReadOnly();
			var listed = new Sh.Collections.Data.CardsCollection(new Collection(10, 0, "c10", new List<int> { card.Id }), cards);
			var other = new Sh.Collections.Data.CardsCollection(new Collection(11, 0, "c11", new List<int> { card.Id }), cards);
			// The pass lists an extra reward only for collection 10: pack 77 with the icon
			// "icon10".
			var pass = new CollectorPassSettings(3, null, "small", "borders", null, new List<CollectorPassSettings.Types.HarvestCollectionAdditionalReward>
			{
				new CollectorPassSettings.Types.HarvestCollectionAdditionalReward(10, 77, new CollectorPassSettings.Types.AdditionalRewardView("icon10", "desc")),
			});
			var group = new Sh.Collections.Data.CollectionGroup(new Sh.Settings.CollectionGroup(1, "g1", null, null, null),
				new List<Sh.Collections.Data.CardsCollection> { listed, other }.AsReadOnly(), pass);

			Assert.True(listed.HasAdditionalReward());
			Assert.Equal(77, listed.GetAdditionalRewardPackId());
			Assert.Equal("icon10", listed.GetAdditionalRewardIconName());
			// A collection the pass does not list falls back to false, 0 and the empty string.
			Assert.False(other.HasAdditionalReward());
			Assert.Equal(0, other.GetAdditionalRewardPackId());
			Assert.Equal(string.Empty, other.GetAdditionalRewardIconName());

			var purchase = new NewsMessage("bought", "d1", "i1");
			var harvest = new NewsMessage("harvested", "d2", "i2");
			// Two news messages: the first for buying the pass, the second for harvests made with
			// it.
			var setData = new Sh.Settings.CollectionSet(3, new ProgressReward(2, null), purchase, harvest, new List<CollectionGroupReward>(), null);
			var set = new Sh.Collections.Data.CollectionSet(setData, new List<Sh.Collections.Data.CollectionGroup> { group }.AsReadOnly(), pass);
			// The purchase reason picks the first message.
			Assert.Equal("bought", set.GetRewardNewsDisplayMessage(RewardForCollectorsPassNotification.Types.Reason.PURCHASE_COLLECTORS_PASS).Title);
			Assert.Equal("harvested", set.GetRewardNewsDisplayMessage(RewardForCollectorsPassNotification.Types.Reason.HARVEST_COLLECTION_WITH_COLLECTORS_PASS).Title);
			// Both harvest reasons, a single collection or the full reward, pick the harvest
			// message.
			Assert.Equal("harvested", set.GetRewardNewsDisplayMessage(RewardForCollectorsPassNotification.Types.Reason.HARVEST_FULL_REWARD_WITH_COLLECTORS_PASS).Title);
		}
	}
}
