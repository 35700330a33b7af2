/*
 * Holds the data for one carousel row: either a battle or a phase marker, plus a top delimiter
 * flag that the opened panel sets. SortForDisplay orders the rows from the top of the list down.
 */
using Sh.Tourney;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {

	public class TourneyDialogBattlePanelCarouselItemData {
		public readonly TourneyBattleInfo AsBattleInfo;
		public readonly PhaseData AsPhase;
		
		/// <summary>
		/// Each constructor sets only one of the two fields; the item view checks which one is
		/// non-null.
		/// </summary>
		public TourneyDialogBattlePanelCarouselItemData(TourneyBattleInfo battleInfo) {
			AsBattleInfo = battleInfo;
		}

		public TourneyDialogBattlePanelCarouselItemData(PhaseData phaseData) {
			AsPhase = phaseData;
		}

		public bool ShowTopDelimiter { get; private set; }

		/// <summary>
		/// Gives descending order: larger BattleTime first and higher phase first. Each phase
		/// header goes above the battles of its own or a lower phase and below the battles of
		/// higher phases. For example, phases 2 and 1 with one battle each give Phase 2, battle of
		/// phase 2, Phase 1, battle of phase 1.
		/// </summary>
		public static int SortForDisplay(TourneyDialogBattlePanelCarouselItemData a, TourneyDialogBattlePanelCarouselItemData b) {
			if (a.AsBattleInfo != null && b.AsBattleInfo != null) return b.AsBattleInfo.BattleTime - a.AsBattleInfo.BattleTime;
			if (a.AsPhase != null && b.AsPhase != null) return b.AsPhase.PhaseNumber - a.AsPhase.PhaseNumber;
			if (b.AsPhase != null) return SortBattleAndPhase(b.AsPhase, a.AsBattleInfo);
			return -SortBattleAndPhase(a.AsPhase, b.AsBattleInfo);
		}

		private static int SortBattleAndPhase(PhaseData phase, TourneyBattleInfo battleInfo) {
			return phase.PhaseNumber >= battleInfo.PhaseNumber ? 1 : -1;
		}

		public void SetShowTopDelimiter(bool value) {
			ShowTopDelimiter = value;
		}

		public class PhaseData {
			public readonly int PhaseNumber;

			public PhaseData(int phaseNumber) {
				PhaseNumber = phaseNumber;
			}
		}
	}
}
