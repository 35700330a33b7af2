/*
 * Enumerates reload reasons as a closed set of static instances, each with a name and a metric id.
 * The constructor is private, so these fields are the only instances, and every predicate compares
 * by reference against them.
 */
namespace Sh
{
	public class ReloadReason
	{
		private readonly int _metricObjectId;
		private readonly string _name;

		private ReloadReason(string name, int metricObjectId)
		{
			_name = name;
			_metricObjectId = metricObjectId;
		}

		/// <summary>
		/// Metric ids run from 40 to 56 for the first seventeen reasons, then 60, 70 and 1000;
		/// GetMetricObjectId returns them unchanged.
		/// </summary>
		public static readonly ReloadReason GameStart = new ReloadReason("GameStart", 40);
		public static readonly ReloadReason ReturnFromVisit = new ReloadReason("ReturnFromVisit", 41);
		public static readonly ReloadReason FromUserInactivity = new ReloadReason("FromUserInactivity", 42);
		public static readonly ReloadReason FromPause = new ReloadReason("FromPause", 43);
		public static readonly ReloadReason ReturnFromBattle = new ReloadReason("ReturnFromBattle", 44);
		public static readonly ReloadReason FromMaintenance = new ReloadReason("FromMaintenance", 45);
		public static readonly ReloadReason SwitchLanguage = new ReloadReason("SwitchLanguage", 46);
		public static readonly ReloadReason OnBindAccount = new ReloadReason("OnBindAccount", 47);
		public static readonly ReloadReason FromShowWindow = new ReloadReason("FromShowWindow", 48);
		public static readonly ReloadReason FromAuthorizationError = new ReloadReason("FromAuthorizationError", 49);
		public static readonly ReloadReason FromError = new ReloadReason("FromError", 50);
		public static readonly ReloadReason QualityChanged = new ReloadReason("QualityChanged", 51);
		public static readonly ReloadReason FromClanError = new ReloadReason("FromClanError", 52);
		public static readonly ReloadReason ResourcesChanged = new ReloadReason("ResourcesChanged", 53);
		public static readonly ReloadReason TourneyPanelClicked = new ReloadReason("TourneyPanelClicked", 54);
		public static readonly ReloadReason PlayerUnderAttack = new ReloadReason("PlayerUnderAttack", 55);
		public static readonly ReloadReason Refund = new ReloadReason("Refund", 56);
		public static readonly ReloadReason ReturnFromCrusade = new ReloadReason("ReturnFromCrusade", 60);
		public static readonly ReloadReason ReturnFromBattleByAds = new ReloadReason("ReturnFromBattleByAds", 70);
		public static readonly ReloadReason Debug = new ReloadReason("Debug", 1000);

		/// <summary>
		/// This is true only for GameStart; LoadingTasksFactory uses it to set the startFromScratch
		/// flag on some statistics markers.
		/// </summary>
		public bool IsGameStart()
		{
			return this == GameStart;
		}

		/// <summary>
		/// This is true for returning from a visit, returning from a battle, or a tourney panel
		/// click; ReturnFromBattleByAds and ReturnFromCrusade give false.
		/// </summary>
		public bool ShouldStopRoomsLoading()
		{
			return this == ReturnFromVisit || this == ReturnFromBattle || this == TourneyPanelClicked;
		}

		/// <summary>
		/// Only FromPause asks for a server connector reset.
		/// </summary>
		public bool ShouldResetServerConnector()
		{
			return this == FromPause;
		}
		
		/// <summary>
		/// Only binding an account counts as changing account.
		/// </summary>
		public bool IsChangingAccount()
		{
			return this == OnBindAccount;
		}

		public int GetMetricObjectId()
		{
			return _metricObjectId;
		}

		public string GetName()
		{
			return _name;
		}
	}
}
