/*
 * Wraps one participant's two states and passes the matching sub-view to the caller's prepare
 * callback, without changing which state is visible.
 */
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Coop
{
    public class CoopBattlePointParticipantView : MonoBehaviour, ICoopBattlePointParticipantView
    {
        [SerializeField]
        private CoopBattlePointNotSelectedPointParticipantView _notSelected;
        [SerializeField]
        private CoopBattlePointSelectedPointParticipantView _selected;
        
        public void SetSelectedPointState(System.Action<ICoopBattlePointSelectedPointParticipantView> prepare)
        {
            prepare(_selected);
        }

        public void SetNotSelectedPointState(System.Action<ICoopBattlePointNotSelectedPointParticipantView> prepare)
        {
            prepare(_notSelected);
        }
    }
}
