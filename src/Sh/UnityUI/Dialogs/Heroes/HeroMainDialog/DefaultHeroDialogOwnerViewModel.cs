/*
 * Owner view model holding a player name and optional clan data. The factories build it from a
 * location owner, from a character with clan info, or from a raw name plus clan data. A server
 * ClanInfo is wrapped in ClanData only when it is non-null. The owner block always shows, and the
 * clan part shows only when clan data exists. The clan name and emblem are read straight from that
 * data.
 */
using Sh.Clans;
using Sh.Player;
using Sh.ServerInteraction;
using JetBrains.Annotations;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog {
	public class DefaultHeroDialogOwnerViewModel : IHeroDialogOwnerViewModel {
		private readonly string _characterName;
		private readonly IClanData _clan;

		private DefaultHeroDialogOwnerViewModel(string characterName, [CanBeNull] IClanData clan) {
			_characterName = characterName;
			_clan          = clan;
		}

		public static IHeroDialogOwnerViewModel CreateFromLocationOwner(LocationOwner owner) {
			return new DefaultHeroDialogOwnerViewModel(owner.Name, owner.ClanDataFromLocationLoad);
		}

		public static IHeroDialogOwnerViewModel CreateFromCharacter(CharacterWithClanInfo characterWithClanInfo) {
			return Create(characterWithClanInfo.Character.Name, characterWithClanInfo.ClanInfo);
		}
		
		public static IHeroDialogOwnerViewModel Create(string playerName, [CanBeNull] IClanData clan) {
			return new DefaultHeroDialogOwnerViewModel(playerName, clan);
		}

		public static IHeroDialogOwnerViewModel Create(string playerName, [CanBeNull] ClanInfo clan) {
			// A null ClanInfo stays null, so ShouldShowClan reports false for this owner.
			return Create(playerName, clan != null ? new ClanData(clan) : null);
		}

		public bool ShouldShow() {
			return true;
		}

		public string GetName() {
			return _characterName;
		}

		public bool ShouldShowClan() {
			return _clan != null;
		}

		public string GetClanName() {
			return _clan.Name;
		}

		public ClanInfo.Types.ClanEmblem GetClanEmblem() {
			return _clan.Emblem;
		}
	}
}
