/*
 * On return, closes dialogs and opens the map of the clan war whose id was given at construction.
 * Unlike the active-war variant, it does not first check the war's current status.
 */
using Sh.LocationState;

namespace Sh.Location.BackToLocationExecution
{
    public class BackFromLogClanBattleExecution : IBackToLocationExecution
    {
        private readonly long _clanWarId;

        public BackFromLogClanBattleExecution(long clanWarId)
        {
            _clanWarId = clanWarId;
        }

        public void Execute()
        {
            Main.Instance.GuiManager.CloseActiveDialogs();
            Game.Instance.Location.SetState(
                new MainStateClanWarMap(
                    _clanWarId
                )
            );
        }

        public int GetPriority()
        {
            return 1;
        }
    }
}
