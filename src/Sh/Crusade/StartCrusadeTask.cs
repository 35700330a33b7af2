/*
 * Starts a crusade with the built squad. On success it saves the squad's units as the previous
 * squad and then finishes. The failure handler does nothing, so a failure never finishes the task.
 */
using Sh.ServerInteraction.Commands;
using Sh.UnityUI.Dialogs.Crusade.CreateSquad;

namespace Sh.Crusade
{
    public class StartCrusadeTask : LoadingBaseTask
    {
        private readonly CreateCrusadeSquadBuilder _squad;

        public StartCrusadeTask(CreateCrusadeSquadBuilder squad)
        {
            _squad = squad;
        }

        protected override void Perform()
        {
            CrusadeCommands.StartCrusade(_squad, r =>
            {
                Main.Instance.Session.CrusadeManager.PreviousSquad.SaveSquads(_squad.Units);
                Finished();
            }, r => { });
        }
    }
}
