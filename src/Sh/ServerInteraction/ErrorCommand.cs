namespace Sh.ServerInteraction
{
    /// <summary>
    /// The server could not perform a command: the game cannot go on from its state, so the
    /// error goes the unrecoverable way with the server's ticket.
    /// </summary>
    public static class ErrorCommand
    {
        public static void Process(BaseResponse response)
        {
            ErrorResponse error = response.GetExtension(ErrorResponse.Cmd);
            string text = error != null ? "Server error " + error.Ticket + ": " + error.Message : "Server error";
            ServerConnector.Instance.UnrecoverableError(text, ErrorType.AuthorizationFailedOnServer);
        }
    }
}
