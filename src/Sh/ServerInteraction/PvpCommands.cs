using Sh.UnityUI.Dialogs;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// An attack on a player the server refused: the player is told why.
    /// </summary>
    public static class PvpCommands
    {
        public static void ProcessAttackPlayerFail(BaseResponse response)
        {
            AttackFailResponse fail = response.GetExtension(AttackFailResponse.Cmd);
            Main.Instance.GuiManager.ShowDialog<PvpFailDialog>().Init(fail.Reason);
        }
    }
}
