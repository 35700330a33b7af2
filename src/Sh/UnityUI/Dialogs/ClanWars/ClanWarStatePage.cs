/*
 * Base for clan-war state pages. Init stores the manager in _manager and then calls Refresh, so
 * subclasses can read _manager inside Refresh. NeedBeShown receives the manager as an argument
 * instead.
 */
using Sh.Clans.ClanWars;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.ClanWars
{
    public abstract class ClanWarStatePage : MonoBehaviour
    {
        protected IClanWarsManager _manager;

        public virtual void Init(IClanWarsManager manager)
        {
            _manager = manager;
            Refresh();
        }

        public abstract void Refresh();

        public abstract bool NeedBeShown(IClanWarsManager manager);
    }
}
