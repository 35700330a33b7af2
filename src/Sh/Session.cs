/*
 * Holds everything that belongs to one authorized player session. The constructor builds every
 * manager and controller from the authorization response, in an order where each dependency exists
 * before its consumer. SetTimer then registers the time-dependent ones with the time updater.
 * Dispose tears them all down, and PauseAllActivity is a lighter step that hides card display and
 * warns the coop controller that disposal is coming. Chat, clans, notification messages,
 * collections and coop are stored as concrete types privately, while the public properties expose
 * them as their read-only interfaces.
 */
using Sh.Ad;
using Sh.Battle;
using Sh.BattleMap;
using Sh.Chat;
using Sh.Clans;
using Sh.Clans.ClanWars.MapInfo;
using Sh.Collections;
using Sh.CommanderPath;
using Sh.Coop;
using Sh.Crusade;
using Sh.Festivals;
using Sh.Festivals.GlobalProgress;
using Sh.Location.BackToLocationExecution;
using Sh.Lottery;
using Sh.Notifications;
using Sh.Offers;
using Sh.Player;
using Sh.Premium;
using Sh.ServerInteraction;
using Sh.Tourney;
using Sh.Tutorial;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.News;
using Sh.UnityUI.GuiSystem;
using IMutableScreenManager = Sh.UnityUI.GuiSystem.IMutableScreenManager;

namespace Sh
{
    public class Session
    {
        /// <summary>
        /// Built from the authorization response; other parts, such as the server stop planner,
        /// read the owner's country code through it.
        /// </summary>
        public SessionOwner Owner { get; private set; }
        public TutorialManager Tutorial { get; private set; }
        public FriendsManager FriendsManager { get; private set; }
        public GiftsManager GiftsManager { get; private set; }
        public NotificationsManager Notifications { get; private set; }
        public AchievementsManager Achievements { get; private set; }
        public LocationFeatures Features { get; private set; }
        public PremiumState PremiumState { get; private set; }
        public TourneyManager TourneyManager { get; private set; }
        public CrusadeManager CrusadeManager { get; private set; }
        public LastBattleResultHolder LastBattleResult { get; private set; }
        public IBackToLocationExecutor BackToLocationExecutor { get; private set; }
        public OffersManager Offers { get; private set; }
        public ClanWarMapsCache ClanWarMaps { get; private set; }
        public CustomNewsAggregator NewsAggregator { get; private set; }
        public Sh.UnityUI.CaptchaController Captcha { get; private set; }
        public WishesManager Wishes { get; private set; }
        public readonly ABTestingManager ABTesting;
        public FestivalManager Festival { get; private set; }
        public GlobalProgressesHolder GlobalProgress { get; private set; }
        public LotteriesManager Lotteries { get; private set; }
        public readonly ILossRecoveryController LossRecovery;
        public CommanderPathsManager CommanderPaths { get; private set; }
        public BattleMapController TravelMap { get; private set; }
        public SuperEventsManager SuperEvents { get; private set; }

        public readonly IPresentsController Presents;
        public readonly VoteController Vote;
        public readonly AdvertisingVideoManager AdVideoManager;
        public ServerStopPlanner ServerStop { get; private set; }

        /// <summary>
        /// Null until SetTimer is given a non-null updater; Dispose uses this to decide whether to
        /// unregister timed objects.
        /// </summary>
        private ITimeUpdater _timeUpdater;
        private bool _isUpdateInStoreAvailable;
        /// <summary>
        /// Kept as the mutable type so the constructor can hand per-channel mutable chat
        /// controllers to the message calculators below.
        /// </summary>
        private readonly MutableChatController _chat;
        private readonly ClanEventsToChatAdapter _clanChatAdapter;
        private readonly NewClanWarChatMessages _newClanWarChatMessages;
        private readonly NewTourneyChatMessages _newTourneyChatMessages;
        private readonly NewCoopInviteChatMessageCalculator _newCoopInviteChatMessages;
        private readonly NewActiveCoopChatMessageCalculator _newActiveCoopChatMessages;
        private SessionTimedObjectCollection _timedObjectsCollection;
        private readonly NotificationMessageController _notificationMessages;
        private readonly ShopManager _shopManager;
        private readonly CollectionsManager _collections;
        private readonly ClanManager _clanManager;
        private readonly CoopController _coop;

        /// <summary>
        /// Public views of the privately held concrete objects, narrowed to their interfaces.
        /// </summary>
        public ChatController Chat { get { return _chat; } }
        public IClanManager ClanManager { get { return _clanManager; } }
        public INotificationMessageController NotificationMessages { get { return _notificationMessages; } }
        public ShopManager ShopManager { get { return _shopManager; } }
        public ICollectionsManager Collections { get { return _collections; } }
        public ICoopController Coop { get { return _coop; } }

        public Session(IMutableScreenManager screenManager, AuthorizationResponse authorizationResponse)
        {
            Owner = new SessionOwner(authorizationResponse);
            // Created before TutorialManager because the tutorial needs TravelMap.Portal.
            TravelMap = new BattleMapController();
            Tutorial = new TutorialManager(screenManager, TravelMap.Portal);
            FriendsManager = new FriendsManager();
            GiftsManager = new GiftsManager();
            
            _chat = new MutableChatController();
            _clanManager = new ClanManager();
            Offers = new OffersManager();
            // Needs ClanManager already created and writes clan events into the clan chat channel.
            _clanChatAdapter = new ClanEventsToChatAdapter(ClanManager, _chat.GetMutableChatController(ChatType.CLAN));
            _newClanWarChatMessages = new NewClanWarChatMessages(_chat.GetMutableChatController(ChatType.CLAN_WAR));
            // Each chat message calculator is subscribed right after creation and is disposed in
            // Dispose.
            _newClanWarChatMessages.SubscribeAutoUpdate();
            _newTourneyChatMessages = new NewTourneyChatMessages(_chat.GetMutableChatController(ChatType.TOURNEY));
            _newTourneyChatMessages.SubscribeAutoUpdate();
            _notificationMessages = new NotificationMessageController();
            _shopManager = new ShopManager();
            NewsAggregator = new CustomNewsAggregator();
            // NewsAggregator must exist first because notifications are built on top of it.
            Notifications = new NotificationsManager(NewsAggregator);
            // ReSharper disable HeapView.ObjectAllocation.Possible
            Achievements = new AchievementsManager();
            Features = new LocationFeatures();
            PremiumState = new PremiumState();
            TourneyManager = new TourneyManager();
            CrusadeManager = new CrusadeManager();
            LastBattleResult = new LastBattleResultHolder();
            BackToLocationExecutor = new BackToLocationLoadExecutor();
            ClanWarMaps = new ClanWarMapsCache();
            Captcha = new Sh.UnityUI.CaptchaController();
            Wishes = new WishesManager();
            ABTesting = new ABTestingManager();
            Festival = new FestivalManager();
            GlobalProgress = new GlobalProgressesHolder();
            Lotteries = new LotteriesManager();
            LossRecovery = new LossRecoveryController();
            CommanderPaths = new CommanderPathsManager();
            SuperEvents = new SuperEventsManager();
            Presents = new PresentController();
            Vote = new VoteController();
            AdVideoManager = new AdvertisingVideoManager();
            // Created before CoopController, which receives both the shop manager and the server
            // stop planner.
            ServerStop = new ServerStopPlanner();
            _coop = new CoopController(_shopManager, ServerStop);
            // Notifications must already exist here; collections are wired the same way below.
            _coop.InitNotifications(Notifications);
            _newCoopInviteChatMessages = new NewCoopInviteChatMessageCalculator(_chat.GetMutableChatController(ChatType.COOP_INVITES));
            // The coop chat calculators need the coop controller, so they are created after it and
            // before auto-update starts.
            _newCoopInviteChatMessages.SetCoops(Coop);
            _newCoopInviteChatMessages.SubscribeAutoUpdate();
            _newActiveCoopChatMessages = new NewActiveCoopChatMessageCalculator(_chat.GetMutableChatController(ChatType.COOP));
            _newActiveCoopChatMessages.SetCoops(Coop);
            _newActiveCoopChatMessages.SubscribeAutoUpdate();
            _collections = new CollectionsManager();
            _collections.InitNotifications(Notifications);
            // ReSharper restore HeapView.ObjectAllocation.Possible
        }

        /// <summary>
        /// A null updater is ignored, and the session then has no timed behaviours. Each call
        /// builds a fresh collection and registers it with the updater.
        /// </summary>
        public void SetTimer(ITimeUpdater timeUpdater)
        {
            if (timeUpdater == null)
            {
                return;
            }

            _timeUpdater = timeUpdater;
            _timedObjectsCollection = new SessionTimedObjectCollection();
            _timeUpdater.AddCollection(_timedObjectsCollection);
            // Only these objects receive time updates; everything else in the session is not
            // ticked by the updater.
            _timedObjectsCollection.AddBehaviour(Features);
            _timedObjectsCollection.AddBehaviour(Offers);
            _timedObjectsCollection.AddBehaviour(_shopManager);
            _timedObjectsCollection.AddBehaviour(TourneyManager);
            _timedObjectsCollection.AddBehaviour(CrusadeManager);
            _timedObjectsCollection.AddBehaviour(_notificationMessages);
            _timedObjectsCollection.AddBehaviour(Wishes);
            _timedObjectsCollection.AddBehaviour(Festival);
            _timedObjectsCollection.AddBehaviour(SuperEvents);
            _timedObjectsCollection.AddBehaviour(Presents);
            _timedObjectsCollection.AddBehaviour(PremiumState);
            _timedObjectsCollection.AddBehaviour(ServerStop);
            _timedObjectsCollection.AddBehaviour(Coop);
        }

        public void Dispose()
        {
            // Timed objects are reset and unregistered only if SetTimer was called with a real
            // updater.
            if (_timeUpdater != null)
            {
                _timedObjectsCollection.Reset();
                Main.Instance.TimeUpdater.RemoveCollection(_timedObjectsCollection);
            }
            // Every owned manager and controller is cleared or disposed; ServerStop is not in this
            // list directly.
            Achievements.Clear();
            _clanChatAdapter.Dispose();
            _newClanWarChatMessages.Dispose();
            _newTourneyChatMessages.Dispose();
            _newActiveCoopChatMessages.Dispose();
            _newCoopInviteChatMessages.Dispose();
            Tutorial.Dispose();
            Notifications.Dispose();
            Offers.Clear();
            _clanManager.Dispose();
            Features.Clear();
            FriendsManager.Dispose();
            TourneyManager.Dispose();
            BackToLocationExecutor.Dispose();
            ClanWarMaps.Dispose();
            NewsAggregator.Dispose();
            Chat.Dispose();
            CrusadeManager.Dispose();
            Wishes.Dispose();
            Captcha.Dispose();
            ABTesting.Dispose();
            Lotteries.Dispose();
            LossRecovery.Dispose();
            CommanderPaths.Dispose();
            SuperEvents.Dispose();
            Presents.Dispose();
            Vote.Dispose();
            _collections.Dispose();
            TravelMap.Dispose();
            GlobalProgress.Dispose();
            AdVideoManager.Dispose();
            _coop.Dispose();
            ShopManager.Dispose();
        }

        /// <summary>
        /// Does not release anything: it hides the new-cards display and tells the coop controller
        /// that disposal is coming.
        /// </summary>
        public void PauseAllActivity()
        {
            _collections.HideNewCardsDisplay();
            _coop.WillBeDisposed();
        }
    }
}
