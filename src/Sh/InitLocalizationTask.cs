using Sh.LocalizationInitializers;

namespace Sh
{
    /// <summary>
    /// Loads the languages, the lids and the chosen locale's texts from the resources into
    /// Localization. A failure stops the loading.
    /// </summary>
    public class InitLocalizationTask : LoadingBaseTask
    {
        protected override void Perform()
        {
            var initializer = new LocalizationInitializer(new ExternalLocalizationDataLoader(Main.Instance.ResourcesManager));
            StartCoroutine(initializer.Initialize(OnFinished));
        }

        private void OnFinished(string error)
        {
            if (error != null)
            {
                ErrorHandler.CriticalError(ErrorType.FailedToLoadResource, "InitLocalizationTask: " + error);
                return;
            }
            Finished();
        }
    }
}
