/*
 * Defines integer ids named after time-dependent components, and an enum of time-dependent kinds.
 */
namespace Sh
{
    public static class TimeDependentId
    {
        public const int Happiness = 1;
        public const int WishComponent = 2;

        /// <summary>
        /// Invasion and WishesManager both equal 3, so a comparison against 3 matches either name.
        /// </summary>
        public const int Invasion = 3;
        public const int WishesManager = 3;

        /// <summary>
        /// Portal, DebugCheckState and FakeSocialNetwork all equal 4 and cannot be told apart by
        /// value.
        /// </summary>
        public const int Portal = 4;
        public const int DebugCheckState = 4;
        public const int FakeSocialNetwork = 4;

        public const int Offers = 5;
        public const int Features = 6;

        /// <summary>
        /// No constant uses the values 7 to 9, 15 or 17.
        /// </summary>
        public const int AutoClicker = 10;
        public const int ShopManager = 11;
        public const int AssistantManager = 12;
        public const int UnitTimer = 13;
        public const int TourneyManager = 14;

        public const int InvasionsProgress = 16;
    
        public const int NotificationMessages = 18;
        public const int PremiumState = 19;
    
        public const int CrusadeManager = 20;
    
        public const int Merchant = 21;

        public const int FestivalManager = 22;

        public const int Quests = 23;
        public const int SuperEvents = 24;
        
        public const int Presents = 25;
        public const int FestvialTravelZoneProgressManager = 26;
        public const int ServerStopPlannerManager = 27;

        public const int Coop = 28;
    }

    /// <summary>
    /// Implicit values run from Room at 0 to SessionBehaviour at 4 in declaration order.
    /// </summary>
    public enum TimeDependentType
    {
        Room,
        Unit,
        Obstacle,
        LocationBehaviour,
        SessionBehaviour
    }
}
