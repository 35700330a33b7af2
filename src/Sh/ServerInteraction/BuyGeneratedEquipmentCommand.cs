using System;
using Sh.Settings;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// A generated equipment the player bought is ready, announced through OnComplete.
    /// </summary>
    public static class BuyGeneratedEquipmentCommand
    {
        public static event Action<EquipmentEntry> OnComplete;

        public static void ProcessComplete(BaseResponse response)
        {
            GeneratedEquipmentCompleteResponse complete = response.GetExtension(GeneratedEquipmentCompleteResponse.Cmd);
            if (OnComplete != null)
            {
                OnComplete(complete.Equipment);
            }
        }
    }
}
