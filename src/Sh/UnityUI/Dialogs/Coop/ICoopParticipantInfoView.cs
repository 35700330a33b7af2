/*
 * View that shows a co-op participant given as non-null.
 */
using JetBrains.Annotations;
using Sh.Coop.BattleMap;

namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopParticipantInfoView
	{
		void SetParticipant([NotNull] ICoopParticipant participant);
	}
}
