/*
 * Lets festival content reach other content of the same festival by type. It can read extension
 * data through a protocol buffers extension, or get content providers of a given class paired with
 * their content. FestivalId identifies the festival.
 */
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;
using Sh.Settings;

namespace Sh.Festivals
{
    public interface IFestivalContentBinderContext
    {
        ReadOnlyCollection<TExtension> GetDataExtensions<TExtension>(
            FestivalContentType contentType,
            GeneratedExtensionLite<FestivalContent, TExtension> extension);

        ReadOnlyCollection<global::System.Collections.Generic.KeyValuePair<T, FestivalContent>> GetContentProviders<T>(FestivalContentType contentType) where T : class, IFestivalContentProvider;

        int FestivalId { get; }
    }
}
