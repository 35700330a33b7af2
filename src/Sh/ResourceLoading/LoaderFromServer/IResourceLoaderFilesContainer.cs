using UnityEngine;

namespace Sh.ResourceLoading.LoaderFromServer
{
    /// <summary>
    /// Local cache of files downloaded from the server with their versions.
    /// </summary>
    public interface IResourceLoaderFilesContainer
    {
        void RemoveFile(string name);
        void SaveFile(string name, byte[] bytes, long version);
        /// <summary>
        /// A file counts as current only if its version and size both match.
        /// </summary>
        bool ContainsWithVersion(string name, long serverVersion, long size);
        byte[] GetFileData(string name);
        WWW GetFileAsWWW(string name);
    }
}
