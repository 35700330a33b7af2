/*
 * Chooses a location factory from the type of a server response and passes the shared screen
 * manager to each factory it creates.
 */
using System;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;

namespace Sh
{
    public class LocationFactory
    {
        private readonly IMutableScreenManager _screenManager;

        public LocationFactory(IMutableScreenManager screenManager)
        {
            _screenManager = screenManager;
        }

        /// <summary>
        /// A new factory is made on every call. Scout-revenge responses get their own factory, and
        /// any unlisted type throws.
        /// </summary>
        public ILocationFactory CreateFactory(BaseResponse locationResponse)
        {
            switch (locationResponse.Type)
            {
                case BaseResponse.Types.Type.LOCATION:
                    return new OurNormalLocationFactory(_screenManager);
                case BaseResponse.Types.Type.VISIT_PLAYER:
                    return new VisitedLocationFactory(_screenManager);
                case BaseResponse.Types.Type.SCOUT_PLAYER:
                    return new ScoutedLocationFactory(_screenManager);
                case BaseResponse.Types.Type.SCOUT_REVENGE_RESPONSE:
                    return new RevengedLocationFactory(_screenManager);
                default:
                    throw new Exception("Unknown response type");
            }
        }
    }
}
