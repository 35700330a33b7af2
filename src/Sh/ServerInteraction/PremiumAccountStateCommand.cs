namespace Sh.ServerInteraction
{
    /// <summary>
    /// The premium account the player bought and when it ends, for the session's premium state.
    /// </summary>
    public static class PremiumAccountStateCommand
    {
        public static void Process(BaseResponse response)
        {
            PremiumAccountStateResponse state = response.GetExtension(PremiumAccountStateResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.PremiumState.Init(DataHelper.GetPremiumAccount(state.Id), state.EndTime, true);
                Main.Instance.Session.Features.AddFromPremiumAccount(state.Id, state.EndTime, false);
            }
        }
    }
}
