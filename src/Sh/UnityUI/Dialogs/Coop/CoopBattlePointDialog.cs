/*
 * Dialog for a cooperative battle point. It implements both view interfaces explicitly and
 * delegates page content to a tab holder. A modal flag makes Hide, and therefore the interface's
 * Close, a no-op while set. The close callback fires when the object is destroyed, not when Hide
 * is called.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
    public class CoopBattlePointDialog : BaseDialog, ICoopBattlePointView, ICoopPointInfoView
    {
        [SerializeField]
        private CoopBattlePointTabsHolder _tabs;
        [SerializeField]
        private Text _waitingForServerStateLabel;
        [SerializeField]
        private GameObject _throbber;

        /// <summary>
        /// Holds only the last handler passed in, since SetOnCloseHandler assigns rather than adds.
        /// </summary>
        private event System.Action CloseHandler;
        private bool _isModal;

        void ICoopPointInfoView.SetOnCloseHandler(System.Action closeHandler)
        {
            CloseHandler = closeHandler;
        }

        void ICoopBattlePointView.SetCurrentPage(CoopBattlePointTabType tab)
        {
            _tabs.SetCurrentTab(tab);
        }

        void ICoopPointInfoView.Close()
        {
            Hide();
        }

        void ICoopBattlePointView.SetPageAllies(string text, System.Action<ICoopBattlePointPageAllies> prepare)
        {
            _tabs.SetTab(CoopBattlePointTabType.Allies, text, prepare);
        }

        void ICoopBattlePointView.SetPageEnemies(string text, System.Action<ICoopBattlePointPageEnemies> prepare)
        {
            _tabs.SetTab(CoopBattlePointTabType.Enemies, text, prepare);
        }

        void ICoopPointInfoView.SetWaitingForServerStateLabel(string text)
        {
            _waitingForServerStateLabel.text = text;
        }

        void ICoopPointInfoView.SetWaitingForServerState(bool waiting)
        {
            // Changing the waiting state also redraws the current tab, so that tab can react to
            // the server state.
            _throbber.SetActive(waiting);
            _tabs.RefreshCurrentTab();
        }

        void ICoopBattlePointView.UpdatePage()
        {
            _tabs.RefreshCurrentTab();
            
        }

        void ICoopBattlePointView.SetModal(bool modal)
        {
            _isModal = modal;
        }

        public override bool IsModal()
        {
            return _isModal;
        }


        public override void Hide(bool immediate = false)
        {
            // While modal, every hide request is ignored, including the interface's Close.
            if(_isModal) { return; }
            base.Hide(immediate);
          
        }

        protected void OnDestroy()
        {
            // Tied to destruction so the handler runs however the dialog goes away.
            CloseHandler?.Invoke();
        }
    }
}
