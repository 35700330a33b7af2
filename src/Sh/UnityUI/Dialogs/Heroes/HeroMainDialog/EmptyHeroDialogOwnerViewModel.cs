/*
 * Shared no-op owner view model that hides both the owner and the clan. It returns empty strings
 * and the default emblem, and is created lazily on first access to Instance.
 */
using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog {
	public class EmptyHeroDialogOwnerViewModel : IHeroDialogOwnerViewModel {
		private static IHeroDialogOwnerViewModel _instance;

		private EmptyHeroDialogOwnerViewModel() {
		}

		public static IHeroDialogOwnerViewModel Instance => _instance ?? (_instance = new EmptyHeroDialogOwnerViewModel());

		public bool ShouldShow() {
			return false;
		}

		public string GetName() {
			return string.Empty;
		}

		public bool ShouldShowClan() {
			return false;
		}

		public string GetClanName() {
			return string.Empty;
		}

		public ClanInfo.Types.ClanEmblem GetClanEmblem() {
			return ClanInfo.Types.ClanEmblem.DefaultInstance;
		}
	}
}
