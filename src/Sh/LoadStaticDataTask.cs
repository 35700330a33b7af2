using System;
using System.Collections;

namespace Sh
{
    /// <summary>
    /// Reads the settings file the server gave (preloaded before) into DataHelper. A broken or
    /// missing file stops the loading.
    /// </summary>
    public class LoadStaticDataTask : LoadingBaseTask
    {
        public const string SettingsFileName = "settings/clientAllSettings.bytes";

        protected override void Perform()
        {
            StartCoroutine(Load());
        }

        protected virtual byte[] GetData()
        {
            return Main.Instance.ResourcesManager.GetLocal<byte[]>(SettingsFileName);
        }

        private IEnumerator Load()
        {
            // One frame for the progress bar to show before the long parse.
            yield return null;
            byte[] data = GetData();
            if (data == null)
            {
                ErrorHandler.CriticalError(ErrorType.FailedToLoadResource, GetType().Name + ": no " + SettingsFileName);
                yield break;
            }
            try
            {
                DataHelper.LoadSettings(data);
            }
            catch (Exception exception)
            {
                ErrorHandler.CriticalError(ErrorType.ParseException, GetType().Name + ": " + exception);
                yield break;
            }
            Finished();
        }
    }
}
