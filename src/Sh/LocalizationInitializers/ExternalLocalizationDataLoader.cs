/*
 * Supplies localization data through asynchronous requests to the resources manager, reading the
 * languages list, the lid file and the per-locale files by path. When the languages data is
 * reported as broken, the loader logs the content and deletes the stored languages file.
 */
using Sh.ResourceLoading;
using Sh.ResourceLoading.Requests;
using Sh.Utils.Log;

namespace Sh.LocalizationInitializers
{
    public class ExternalLocalizationDataLoader : LocalizationInitializer.IDataLoader
    {
        const string LanguagesFileName = "localization/languages.json";
        private readonly IResourcesManager _resourcesManager;

        public ExternalLocalizationDataLoader(IResourcesManager resourcesManager)
        {
            _resourcesManager = resourcesManager;
        }

        public IResourcesRequest<string> CreateLanguagesRequest()
        {
            return _resourcesManager.GetAsync<string>(LanguagesFileName);
        }
        
        public IResourcesRequest<string> CreateLidsRequest()
        {
            return _resourcesManager.GetAsync<string>("localization/localization.lid");
        }
        
        public IResourcesRequest<string> CreateLocalizationRequest(string fileName)
        {
            return _resourcesManager.GetAsync<string>(fileName);
        }

        public void MarkLanguagesAsBroken(string languagesDataAsString)
        {
            Logger.WarningFormat("ExternalLocalizationDataLoader.MarkLanguagesAsBroken with content\n{0}", languagesDataAsString);
            // The file is deleted under the same path that CreateLanguagesRequest reads, after its
            // content has been logged as a warning.
            _resourcesManager.Delete(LanguagesFileName);
        }
    }
}
