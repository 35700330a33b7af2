using Sh.Ad;

namespace Sh
{
    /// <summary>
    /// After authorization: the rewarded videos manager takes the ad network's events (the
    /// network itself was started with the game id by AuthorizeCommand).
    /// </summary>
    public class InitPiligrim : LoadingBaseTask
    {
        protected override void Perform()
        {
            Utils.Log.Logger.Log("InitPiligrim: rewarded videos available " + AdPiligrimIronSourceVideoManager.Instance.IsAvailable());
            Finished();
        }
    }
}
