using System;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// The state of a festival's travel point, announced through OnPointInfo.
    /// </summary>
    public static class FestivalPointCommands
    {
        public static event Action<FestivalPoint> OnPointInfo;

        public static void Process(BaseResponse response)
        {
            FestivalPointInfoResponse info = response.GetExtension(FestivalPointInfoResponse.Cmd);
            if (OnPointInfo != null)
            {
                OnPointInfo(info.Point);
            }
        }
    }
}
