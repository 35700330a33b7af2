/*
 * Binds the generic carousel to the tourney battle and phase row item and data types.
 */
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {

	public class TourneyDialogBattlePanelCarousel : BaseCarousel<TourneyDialogBattlePanelCarouselItemData, TourneyDialogBattlePanelCarouselItem> {}
}
