namespace Sh
{
    /// <summary>
    /// Offline data: the settings file that comes with the program instead of the server's.
    /// </summary>
    public class LoadOfflineDataTask : LoadStaticDataTask
    {
        protected override byte[] GetData()
        {
            return Main.Instance.ResourcesManager.GetBuiltin<byte[]>(SettingsFileName);
        }
    }
}
