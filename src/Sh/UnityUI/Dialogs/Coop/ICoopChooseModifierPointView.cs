/*
 * Choose-modifier point window: extends the point info view with a prepare panel, leader and
 * follower panels, a title, a selection flag and a description.
 */
using JetBrains.Annotations;

namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopChooseModifierPointView : ICoopPointInfoView
	{
		ICoopPreparePointView PrepareView { get; }

		BattleMap.ICoopChooseModifierPointParticipantView Leader { get; }
		BattleMap.ICoopChooseModifierPointParticipantView Follower { get; }

		void SetTitle([NotNull] string text);
		void SetSelected(bool selected);
		void SetDescription([NotNull] string text);
	}
}
