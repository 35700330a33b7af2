/*
 * Keeps downloaded resources on disk as "<full path>.<version>" files, one per resource, and
 * reports which version and size is present for each relative name. Every lookup goes through
 * GetFileInfo, which scans the directory once per name via CreateFileInfo and caches the result in
 * _fileNameToVersion, including a "not present" result. SaveFile and RemoveFile update disk and
 * cache together, so the cache matches the disk as long as changes go through them. GetFileData
 * and GetFileAsWWW rebuild the versioned path from the constructor's path delegate and the cached
 * version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sh.Utils.Log;
using Log = Sh.Utils.Log;
using System.Linq;
using System.Security;

namespace Sh.ResourceLoading
{
    internal class DownloadedFilesContainer : IResourceLoaderFilesContainer
    {
        /// <summary>
        /// Turns a name relative to the assets folder into an absolute path without a version
        /// suffix; every disk operation here goes through it.
        /// </summary>
        private readonly Func<string, string> _getFullFilePath;
        /// <summary>
        /// Scan results per relative name; an entry with Version 0 means no usable file was found.
        /// </summary>
        private readonly Dictionary<string, FileInfo> _fileNameToVersion = new Dictionary<string, FileInfo>();

        /// <summary>
        /// This local struct hides System.IO.FileInfo inside the class, so the full name is used
        /// where the file-system type is needed.
        /// </summary>
        private struct FileInfo
        {
            public long Version;
            public long Size;

            /// <summary>
            /// Version 0 is the reserved "absent" value, so a file saved with version 0 would look
            /// missing.
            /// </summary>
            public bool FileExists()
            {
                return Version != 0;
            }

            public static FileInfo Nonexistent
            {
                get { return new FileInfo {Version = 0, Size = 0}; }
            }
        }

        public DownloadedFilesContainer(Func<string, string> getFullFilePath)
        {
            _getFullFilePath = getFullFilePath;
        }

        /// <summary>
        /// Disk is scanned only on the first lookup for a name; later lookups return the cached
        /// value until RemoveFile drops it or SaveFile replaces it.
        /// </summary>
        private FileInfo GetFileInfo(string fileName)
        {
            if (!_fileNameToVersion.ContainsKey(fileName))
            {
                _fileNameToVersion[fileName] = CreateFileInfo(fileName);
            }

            return _fileNameToVersion[fileName];
        }

        private FileInfo CreateFileInfo(string fileNameRelativeToAssets)
        {
            string fileFullPath = _getFullFilePath(fileNameRelativeToAssets);
            string filePath = Path.GetDirectoryName(fileFullPath);
            if (!Directory.Exists(filePath))
            {
                return FileInfo.Nonexistent;
            }

            // Matches every "<name>.*" file next to the target: for "tex.png" this finds
            // "tex.png.17" but also names like "tex.png.17.tmp", which the next step filters out.
            var existingSimilarFiles = new List<string>(Directory.GetFiles(filePath, Path.GetFileName(fileFullPath) + ".*"));
            if (existingSimilarFiles.Count == 0)
            {
                return FileInfo.Nonexistent;
            }

            FilterFoundFilesWithMultipleExtensions(existingSimilarFiles, fileFullPath);

            // Exactly one versioned file must remain; with several, all are deleted and the name
            // is reported as absent, so it will be downloaded again.
            if (existingSimilarFiles.Count != 1)
            {
                Log.Logger.Error("DownloadedFilesContainer.ReadVersion: " + existingSimilarFiles.Count + " versions for file " + fileFullPath);
                foreach (string file in existingSimilarFiles)
                {
                    File.Delete(file);
                }
                return FileInfo.Nonexistent;
            }

            if (existingSimilarFiles[0].Length <= fileFullPath.Length)
            {
                Log.Logger.Error("DownloadedFilesContainer.ReadVersion wrong file names length: " + existingSimilarFiles[0] + " vs " + fileFullPath);
                return FileInfo.Nonexistent;
            }

            // For "tex.png.17" GetExtension gives ".17" and stripping the dot leaves "17", parsed
            // as version 17; a non-numeric suffix fails TryParse and the file counts as absent.
            string versionString = Path.GetExtension(existingSimilarFiles[0]);
            if (versionString.Length > 0)
            {
                versionString = versionString.Substring(1);
            }

            long fileVersion;
            if (!long.TryParse(versionString, out fileVersion))
            {
                Log.Logger.Error("DownloadedFilesContainer.ReadVersion cannot parse fileVersion " + versionString);
                return FileInfo.Nonexistent;
            }

            // Size comes from the file on disk so ContainsWithVersion can compare it with the
            // expected size.
            var versionedFile = new System.IO.FileInfo(fileFullPath + "." + fileVersion);
            long fileSize = versionedFile.Length;

            return new FileInfo {Version = fileVersion, Size = fileSize};
        }

        /// <summary>
        /// Keeps only names with exactly one more dot than the searched path; dots in the shared
        /// directory part cancel out. Example: searching ".../tex.png" (1 dot) keeps
        /// ".../tex.png.17" (2) and drops ".../tex.png.17.tmp" (3).
        /// </summary>
        private static void FilterFoundFilesWithMultipleExtensions(IList<string> existingSimilarFiles, string searchingFileFullFilePath)
        {
            int correctExtensionsCount = GetExtensionsCount(searchingFileFullFilePath) + 1;

            for (int index = 0; index < existingSimilarFiles.Count; index++)
            {
                int extenstionCount = GetExtensionsCount(existingSimilarFiles[index]);
                if (correctExtensionsCount != extenstionCount)
                {
                    Log.Logger.Error("DownloadedFilesContainer.ReadVersion file with multiple extensions: " + existingSimilarFiles[index] + " while searching for " + searchingFileFullFilePath);
                    existingSimilarFiles.RemoveAt(index);
                    // Steps back after RemoveAt so the element shifted into this index is checked
                    // as well.
                    index--;
                }
            }
        }

        private static int GetExtensionsCount(string fullFileName)
        {
            return fullFileName.Count(c => c == '.');
        }

        private bool ContainsAny(string fileName)
        {
            FileInfo fileInfo = GetFileInfo(fileName);
            return fileInfo.FileExists();
        }

        /// <summary>
        /// True only when the stored file has exactly the requested version and size; a matching
        /// version with a different size is logged and rejected, so the caller treats the file as
        /// missing.
        /// </summary>
        public bool ContainsWithVersion(string file, long version, long size)
        {
            // Version 0 would equal the Nonexistent marker and match a missing file, so it is
            // rejected before the lookup.
            if (version == 0)
            {
                Log.Logger.Warning("ContainsWithVersion version is 0 for: " + file);
                return false;
            }

            FileInfo fileInfo = GetFileInfo(file);
            if (version == fileInfo.Version)
            {
                if (size != fileInfo.Size)
                {
                    Log.Logger.Error("DownloadedFilesContainer same version wrong size: " + file);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null when nothing is stored; otherwise reads whichever version is on disk,
        /// without comparing it to an expected version.
        /// </summary>
        public byte[] GetFileData(string name)
        {
            if (!ContainsAny(name))
            {
                Log.Logger.Error("ResourceLoader.GetFileData no file " + name);
                return null;
            }

            string fileFullPath = _getFullFilePath(name);
            FileInfo fileInfo = GetFileInfo(name);
            return InternalReadAllBytes(fileFullPath + "." + fileInfo.Version);
        }

        public UnityEngine.WWW GetFileAsWWW(string name)
        {
            if (!ContainsAny(name))
            {
                Log.Logger.Error("ResourceLoader.GetFileAsWWW no file " + name);
                return null;
            }

            string fileFullPath = _getFullFilePath(name);
            FileInfo fileInfo = GetFileInfo(name);
            return new UnityEngine.WWW("file:///" + fileFullPath + "." + fileInfo.Version);
        }

        /// <summary>
        /// Dropping the cache entry makes the next lookup rescan the directory; a name with no file
        /// is left as is.
        /// </summary>
        public void RemoveFile(string name)
        {
            FileInfo fileInfo = GetFileInfo(name);
            if (fileInfo.FileExists())
            {
                File.Delete(_getFullFilePath(name) + "." + fileInfo.Version);
                _fileNameToVersion.Remove(name);
            }
        }

        /// <summary>
        /// Same as <see cref="System.IO.File.ReadAllBytes" />
        /// </summary>
        /// <param name="path">File path</param>
        /// <returns>Byte array with file contents</returns>
        [SecurityCritical]
        private static byte[] InternalReadAllBytes(string path)
        {
            byte[] bytes;
            using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, false))
            {
                int index = 0;

                long fileLength = fileStream.Length;
                // Array indices are int, so a file longer than int.MaxValue bytes cannot fit in
                // one array.
                if (fileLength > int.MaxValue)
                {
                    throw new Exception("Overflow file size: " + fileLength + " in file " + path);
                }
                var length = (int) fileLength;

                bytes = new byte[length];

                // Read may return fewer bytes than asked for, so the loop runs until the whole
                // length is filled; a zero return before that means the file ended early.
                while (length > 0)
                {
                    var bytesRead = fileStream.Read(bytes, index, length);
                    if (bytesRead == 0)
                    {
                        throw new Exception("Unexpected EOF: " + path);
                    }
                    index += bytesRead;
                    length -= bytesRead;
                }
            }

            return bytes;
        }

        /// <summary>
        /// Same as <see cref="System.IO.File.WriteAllBytes" />
        /// </summary>
        /// <param name="path">File path</param>
        /// <param name="bytes">Bytes to write in file</param>
        [SecurityCritical]
        private static void InternalWriteAllBytes(string path, byte[] bytes)
        {
            using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read, 4096, false))
            {
                fileStream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// The previous version is removed first so at most one "&lt;name&gt;.&lt;version&gt;" file
        /// exists, as CreateFileInfo requires; the directory is created if needed and the new
        /// version and size are cached without rescanning.
        /// </summary>
        public void SaveFile(string name, byte[] bytes, long version)
        {
            if (ContainsAny(name))
            {
                RemoveFile(name);
            }

            string fileFullPath = _getFullFilePath(name);
            Directory.CreateDirectory(Path.GetDirectoryName(fileFullPath));

            InternalWriteAllBytes(fileFullPath + "." + version, bytes);
            _fileNameToVersion[name] = new FileInfo {Version = version, Size = bytes.Length};
        }
    }
}
