/*
 * Page offering to start a clan war. It is shown only when both the short info and the manager say
 * a war can start and the player has rights to change it, and the button's greyed state follows
 * the request-sent flag.
 */
namespace Sh.UnityUI.Dialogs.ClanWars
{
    using Sh.Clans.ClanWars;
    using UnityEngine;

    public class StartClanWarStatePage : ClanWarStatePage
    {
        [SerializeField]
        private GameObject _startButton;

        public override bool NeedBeShown(IClanWarsManager manager)
        {
            if (!manager.ShortInfo.ClanWarCanBeStarted())
            {
                return false;
            }
            return (manager.PlayerHasRightsToChangeClanWar() && manager.ClanWarCanBeStarted());
        }

        public void OnClick()
        {
            this._manager.StartClanWar();
        }

        public override void Refresh()
        {
            Desaturation.SetEnabled(this._startButton, this._manager.IsJoinOrCancelRequestSent());
        }
    }
}
