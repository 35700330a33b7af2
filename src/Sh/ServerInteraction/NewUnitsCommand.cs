/*
 * Adds the units listed in a NewUnitsResponse to the current location and then shows a
 * notification message.
 */
using Sh.Location;
using Sh.UnityUI.GuiSystem;

namespace Sh.ServerInteraction
{
    public static class NewUnitsCommand
    {
        public static void Process(BaseResponse response)
        {
            // With no game instance, the response is dropped and no message is shown.
            if (Game.Instance == null)
            {
                return;
            }

            var newUnitsResponse = response.GetExtension(NewUnitsResponse.Cmd);
            foreach (var unitEntry in newUnitsResponse.NewUnitsList)
            {
                Game.Instance.Location.Units.AddNewUnitFromEntry(unitEntry);
            }
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Location.NewUnitsNotification"));
        }
    }
}
