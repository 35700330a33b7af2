/*
 * On return to the location, closes open dialogs and switches to the map of the current clan war.
 * This happens only while a clan war is active; otherwise the method does nothing.
 */
using Sh.LocationState;

namespace Sh.Location.BackToLocationExecution
{
    public class BackFromClanBattleExecution : IBackToLocationExecution
    {
        public void Execute()
        {
            if (!Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsClanWarActive())
            {
                return;
            }

            Main.Instance.GuiManager.CloseActiveDialogs();
            Game.Instance.Location.SetState(
                new MainStateClanWarMap(
                    Main.Instance.Session.ClanManager.ClanWars.ShortInfo.ClanWarId
                )
            );
        }

        public int GetPriority()
        {
            return 1;
        }
    }
}
