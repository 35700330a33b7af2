using System;
using Sh.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// The client's version check: the server says whether this build is still supported,
    /// whether the store has a newer one, and where its resources are. The check is sent again
    /// only after the server address changed.
    /// </summary>
    public static class ClientVersionCommand
    {
        private static bool _shouldReload = true;

        public static bool IsUpdateInStoreAvailable { get; private set; }

        public static bool ShouldReload()
        {
            return _shouldReload;
        }

        public static void SetShouldReload()
        {
            _shouldReload = true;
        }

        public static void Send(Action<BaseResponse> onResponse, Action<string> onError)
        {
            var request = new ExtendedGameRequest<GetClientVersionInfoRequest>(BaseRequest.Types.Type.GET_CLIENT_VERSION_INFO,
                GetClientVersionInfoRequest.Cmd, new GetClientVersionInfoRequest(DeviceUtils.GetPlatform(), BuildVersion.Version));
            request.SetAnyResponseCompleteDelegate(onResponse, onError);
            ServerConnector.Instance.Send(request);
        }

        public static void Process(BaseResponse response)
        {
            ClientVersionInfoResponse versionResponse = response.GetExtension(ClientVersionInfoResponse.Cmd);
            ProcessInfo(versionResponse.Info);
            // Outside loading, a changed resources address takes effect through a reload.
            if (versionResponse.ReloadImmediately && Main.Instance.SceneController.IsGameInitComplete)
            {
                Main.Instance.SceneController.Reload(ReloadReason.ResourcesChanged);
            }
        }

        public static void ProcessInfo(ClientVersionInfo info)
        {
            if (info == null)
            {
                return;
            }
            _shouldReload = false;
            IsUpdateInStoreAvailable = info.UpdateAvailable;
            if (!string.IsNullOrEmpty(info.ResourcesUrl))
            {
                GameSettings.GameUrls.SetResourcesUrl(GameUrls.GetBuildVersionedResourcesUrl(info.ResourcesUrl));
            }
            Logger.LogFormat("ClientVersionCommand: unsupported {0}, update available {1}, resources {2}", info.Unsupported, info.UpdateAvailable, info.ResourcesUrl);
            if (info.Unsupported)
            {
                GuiFactory.ShowWrongClientVersion();
            }
        }
    }
}
