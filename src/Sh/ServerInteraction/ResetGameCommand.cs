/*
 * Asks the server to reset the game; on success it clears the connector, the saved editor state
 * file and shared data, then reloads the scene, while on error it only logs a warning.
 */
using System;


namespace Sh.ServerInteraction
{
  public class ResetGameCommand
  {
    public static void SendAndReload()
    {
      // When offline, an authorize request is sent before the reset request.
      if (!ServerConnector.Instance.IsOnline())
        AuthorizeCommand.Send(null, null);
      EmptyGameRequest emptyGameRequest = new EmptyGameRequest(BaseRequest.Types.Type.RESET_GAME);
      emptyGameRequest.SetAnyResponseCompleteDelegate(new Action<BaseResponse>(ResetGameCommand.OnSuccess), new Action<string>(ResetGameCommand.OnError));
      ServerConnector.Instance.Send(emptyGameRequest);
    }

    private static void OnSuccess(BaseResponse obj)
    {
      ServerConnector.Instance.Reset();
      EditorStateHolder.RemoveStateFile();
      SharedData.Reset();
      // Reload comes last so the scene restarts from the cleared state.
      Main.Instance.SceneController.Reload(ReloadReason.Debug);
    }

    private static void OnError(string error)
    {
      UnityEngine.Debug.LogWarning("ResetGameCommand.OnError: " + error);
    }
  }
}
