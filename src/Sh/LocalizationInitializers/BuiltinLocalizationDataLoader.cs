/*
 * Supplies localization data from resources built into the application. Each synchronous
 * GetBuiltin result is wrapped in a ReadyRequest, so it fits the same request interface that the
 * asynchronous loader returns. The file paths match those of ExternalLocalizationDataLoader.
 */
using Sh.ResourceLoading;
using Sh.ResourceLoading.Requests;

namespace Sh.LocalizationInitializers
{
    public class BuiltinLocalizationDataLoader : LocalizationInitializer.IDataLoader
    {
        private readonly IResourcesManager _resourcesManager;

        public BuiltinLocalizationDataLoader(IResourcesManager resourcesManager)
        {
            _resourcesManager = resourcesManager;
        }

        public IResourcesRequest<string> CreateLanguagesRequest()
        {
            return new ReadyRequest<string>(_resourcesManager.GetBuiltin<string>("localization/languages.json"));
        }

        public IResourcesRequest<string> CreateLidsRequest()
        {
            return new ReadyRequest<string>(_resourcesManager.GetBuiltin<string>("localization/localization.lid"));
        }

        public IResourcesRequest<string> CreateLocalizationRequest(string fileName)
        {
            return new ReadyRequest<string>(_resourcesManager.GetBuiltin<string>(fileName));
        }

        /// <summary>
        /// Unlike the external loader, this loader neither deletes nor logs anything.
        /// </summary>
        public void MarkLanguagesAsBroken(string languagesDataAsString)
        {
            // do nothing
        }
    }
}
