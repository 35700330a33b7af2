/*
 * Page shown while the clan war is fighting; clicking it closes open dialogs and switches the
 * location to the clan war map for the current war id.
 */
namespace Sh.UnityUI.Dialogs.ClanWars
{
    using Sh;
    using Sh.Clans.ClanWars;
    using Sh.LocationState;

    public class FightingStatePage : ClanWarStatePage
    {
        public override bool NeedBeShown(IClanWarsManager manager) =>
            manager.ShortInfo.IsFighting();

        public void OnClick()
        {
            Main.Instance.GuiManager.CloseActiveDialogs();
            Game.Instance.Location.SetState(new MainStateClanWarMap(this._manager.ShortInfo.ClanWarId));
        }

        public override void Refresh()
        {
        }
    }
}
