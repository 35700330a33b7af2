namespace Sh.ServerInteraction
{
    /// <summary>
    /// How long the player can still be attacked by others; an attack on the player is told
    /// through the same time.
    /// </summary>
    public static class AvailableForAttackCommand
    {
        public static void ProcessAvailableForAttackResponse(BaseResponse response)
        {
            AvailableForAttackResponse available = response.GetExtension(AvailableForAttackResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.Owner.AvailableForAttackTimeLeft = available.AvailableForAttackTimeLeft;
            }
        }

        /// <summary>
        /// An attack on the player ends the time the player can be attacked.
        /// </summary>
        public static void ProcessPlayerWasAttackedResponse(BaseResponse response)
        {
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.Owner.AvailableForAttackTimeLeft = 0;
            }
        }
    }
}
