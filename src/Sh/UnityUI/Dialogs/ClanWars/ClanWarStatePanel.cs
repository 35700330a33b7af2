/*
 * Shows at most one clan war state page under this panel, chosen from the serialized _statePages
 * list by asking each page prefab whether it should be shown for the manager's current state. Init
 * stores the manager and calls Refresh. Each later Refresh keeps the live page and refreshes it
 * while it still wants to be shown. Otherwise it destroys that page and instantiates the first
 * matching prefab in list order, so array order sets priority when several pages match.
 */
namespace Sh.UnityUI.Dialogs.ClanWars
{
    using Sh;
    using Sh.Clans.ClanWars;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class ClanWarStatePanel : MonoBehaviour
    {
        [SerializeField]
        private StatePage[] _statePages;
        private ClanWarStatePage _currentPage;
        private IClanWarsManager _manager;

        public void Init(IClanWarsManager manager)
        {
            this._manager = manager;
            this.Refresh();
        }

        public void Refresh()
        {
            if (this._currentPage != null)
            {
                if (this._currentPage.NeedBeShown(this._manager))
                {
                    this._currentPage.Refresh();
                    return;
                }
                // Detached before Destroy because Unity destroys at the end of the frame;
                // otherwise the old page would stay under this panel beside the new one until
                // then.
                this._currentPage.transform.SetParent(null);
                UnityEngine.Object.Destroy(this._currentPage.gameObject);
                this._currentPage = null;
            }
            foreach (StatePage page in this._statePages)
            {
                if (page._page.NeedBeShown(this._manager))
                {
                    this._currentPage = UnityEngine.Object.Instantiate<ClanWarStatePage>(page._page);
                    // Passing false keeps the prefab's local position, rotation and scale rather
                    // than its world placement.
                    this._currentPage.transform.SetParent(base.transform, false);
                    this._currentPage.Init(this._manager);
                    return;
                }
            }
        }

        [Serializable]
        public enum PanelStateType
        {
            WaitOldMembers,
            CantStart,
            Start,
            MatchMaking,
            Management,
            Fighting
        }

        [Serializable]
        public struct StatePage
        {
            public ClanWarStatePanel.PanelStateType _type;
            public ClanWarStatePage _page;
        }
    }
}
