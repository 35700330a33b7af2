using System.Collections.Generic;
using Sh.Settings;

namespace Sh
{
    /// <summary>
    /// The advertisings the client shows by itself, as the last loaded settings give them.
    /// </summary>
    public static class AdSettings
    {
        public static IList<AdvertisingOnClient> ClientAdvertisings { get; private set; }

        public static void Init(IList<AdvertisingOnClient> clientAdvertisings)
        {
            ClientAdvertisings = clientAdvertisings;
        }
    }
}
