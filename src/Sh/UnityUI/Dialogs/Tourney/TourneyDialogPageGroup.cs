/*
 * Names the page groups of a tourney dialog; Invalid is value 0.
 */
namespace Sh.UnityUI.Dialogs.Tourney {
	public enum TourneyDialogPageGroup {
		Invalid,
		Shop,
		Leaders,
		Default
	}
}
