/*
 * Shows a message window requested by the server. The caption, text and button label each come
 * from localization when the server marks the value as a localization id, and are used verbatim
 * otherwise. A missing caption falls back to the localized "LID.Attention" default, and a missing
 * button to "LID.Window.Button.Ok"; the text has no fallback.
 */
using System;
using Sh.Location;
using Sh.Rooms;
using Sh.Settings;
using Sh.UI;
using Sh.Utils.Log;

namespace Sh.ServerInteraction {
	public static class ShowWindowCommand {
		public static void Process(BaseResponse response) {
			Logger.Log("ShowWindowCommand.Process");

			var windowResponse = response.GetExtension(ShowWindowResponse.Cmd);

			var caption = windowResponse.HasCaption
				                          ? windowResponse.Caption.IsLid
					                            ? Localization.Get(windowResponse.Caption.Value)
					                            : windowResponse.Caption.Value
				                          : Localization.Get("LID.Attention");

			var message = windowResponse.Text.IsLid
				                           ? Localization.Get(windowResponse.Text.Value)
				                           : windowResponse.Text.Value;

			var buttonCaption = windowResponse.HasButton
				                               ? windowResponse.Button.IsLid
					                                 ? Localization.Get(windowResponse.Button.Value)
					                                 : windowResponse.Button.Value
				                               : Localization.Get("LID.Window.Button.Ok");

			// When ShouldReload is set, pressing the button marks forced authorization for the
			// next time and reloads the scene with reason FromShowWindow; otherwise the handler
			// does nothing.
			Action buttonOkHandler = windowResponse.ShouldReload
				                         ? (Action) (() => {
											                  AuthorizeTask.SetForcedAuthorizationNextTime();
											                  Main.Instance.SceneController.Reload(ReloadReason.FromShowWindow);
											                 })
				                         : () => { };

			GuiFactory.ShowMessage(caption, message, buttonCaption, buttonOkHandler, false);
		}
	}
}
