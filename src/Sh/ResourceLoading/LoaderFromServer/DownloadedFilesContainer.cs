/*
 * Stores downloaded files on disk with their version as an extra extension, so name "x" at version
 * 42 lives at "<full path of x>.42". On first use, each name's version and size are found by
 * scanning its directory and then cached. SaveFile and RemoveFile keep that cache in step with the
 * disk. Version 0 marks a missing file, so ContainsWithVersion rejects version 0 outright. Reads
 * build the on-disk path from the cached version and return either bytes or a WWW over a file URL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sh.Utils;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.LoaderFromServer
{
    class DownloadedFilesContainer : IResourceLoaderFilesContainer
    {
        /// <summary>
        /// Maps a name relative to the assets root to its full path, without the version suffix.
        /// </summary>
        private readonly Func<string, string> _getFullFilePath;
        /// <summary>
        /// Negative results are cached too, so a file that appears on disk by other means stays
        /// unseen until SaveFile overwrites the entry.
        /// </summary>
        private readonly Dictionary<string, FileInfo> _fileNameToVersion = new Dictionary<string, FileInfo>();

        public DownloadedFilesContainer(Func<string, string> getFullFilePath)
        {
            _getFullFilePath = getFullFilePath;
        }

        private FileInfo GetFileInfo(string fileName)
        {
            if (!_fileNameToVersion.ContainsKey(fileName))
            {
                _fileNameToVersion[fileName] = CreateFileInfo(fileName);
            }

            return _fileNameToVersion[fileName];
        }

        /// <summary>
        /// Version and size of the single stored copy. Version 0 means there is no file, which is
        /// why Nonexistent uses it.
        /// </summary>
        private struct FileInfo
        {
            public long Version;
            public long Size;

            public bool FileExists()
            {
                return Version != 0;
            }

            public static FileInfo Nonexistent
            {
                get
                {
                    return new FileInfo {Version = 0, Size = 0};
                }
            }
        }

        private FileInfo CreateFileInfo(string fileNameRelativeToAssets)
        {
            string fileNameFullPath = _getFullFilePath(fileNameRelativeToAssets);
            string directoryName = Path.GetDirectoryName(fileNameFullPath);
            if (!Directory.Exists(directoryName))
            {
                return FileInfo.Nonexistent;
            }
            // Collects every file named "<name>.<anything>" in the same folder as candidates for
            // the versioned copy.
            var similarFiles = new List<string>(Directory.GetFiles(directoryName, Path.GetFileName(fileNameFullPath) + ".*"));
            if (similarFiles.Count == 0)
            {
                return FileInfo.Nonexistent;
            }

            FilterFoundFilesWithMultipleExtensions(similarFiles, fileNameFullPath);

            // More than one candidate cannot be resolved to a single version, so all of them are
            // deleted and the file counts as missing.
            if (similarFiles.Count != 1)
            {
                Logger.Error("DownloadedFilesContainer.ReadVersion: " + similarFiles.Count + " versions for file " + fileNameFullPath);

                foreach (string foundDownloadedFile in similarFiles)
                {
                    File.Delete(foundDownloadedFile);
                }

                return FileInfo.Nonexistent;
            }

            if (similarFiles[0].Length <= fileNameFullPath.Length)
            {
                Logger.Error("DownloadedFilesContainer.ReadVersion wrong file names length: " + similarFiles[0] + " vs " + fileNameFullPath);
                return FileInfo.Nonexistent;
            }

            // Path.GetExtension yields e.g. ".42", and "42" remains after the dot is dropped. A
            // non-numeric suffix such as "tmp" fails to parse, so the file counts as missing.
            string fileVersionStr = Path.GetExtension(similarFiles[0]);
            if (fileVersionStr.Length > 0)
                fileVersionStr = fileVersionStr.Substring(1); //removing dot

            long fileVersion;
            if (!long.TryParse(fileVersionStr, out fileVersion))
            {
                Logger.Error("DownloadedFilesContainer.ReadVersion cannot parse fileVersion " + fileVersionStr);
                return FileInfo.Nonexistent;
            }

            // Fully qualified because the nested FileInfo struct hides System.IO.FileInfo. The
            // size read here is what ContainsWithVersion later compares.
            var fileInfo = new System.IO.FileInfo(fileNameFullPath + "." + fileVersion);
            long fileSize = fileInfo.Length;

            return new FileInfo
            {
                Version = fileVersion,
                Size = fileSize
            };
        }

        /// <summary>
        /// In debug can be .cache file for this file
        /// </summary>
        private static void FilterFoundFilesWithMultipleExtensions(IList<string> existingSimilarFiles, string searchingFileFullFilePath)
        {
            // Example: searching "/d/a.bundle" (1 dot) requires exactly 2 dots. "/d/a.bundle.42"
            // stays, while "/d/a.bundle.42.cache" (3 dots) is removed. Dots in the shared
            // directory part appear on both sides and cancel out.
            int requiredDotsCount = GetExtensionsCount(searchingFileFullFilePath) + 1;
            for (int i = 0; i < existingSimilarFiles.Count; i++)
            {
                int currFileDotsCount = GetExtensionsCount(existingSimilarFiles[i]);
                if (requiredDotsCount != currFileDotsCount)
                {
                    Logger.Error("DownloadedFilesContainer.ReadVersion file with multiple extensions: " +
                        existingSimilarFiles[i] + " while searching for " + searchingFileFullFilePath);
                    existingSimilarFiles.RemoveAt(i);
                    // Steps back so that the element shifted into slot i is checked as well.
                    i--;
                }
            }
        }

        private static int GetExtensionsCount(string fullFileName)
        {
            return fullFileName.Count(c => c == '.');
        }

        private bool ContainsAny(string fileName)
        {
            return GetFileInfo(fileName).FileExists();
        }

        public bool ContainsWithVersion(string file, long version, long size)
        {
            // 0 is the sentinel for a missing file, so it could never match a real stored version.
            if (version == 0)
            {
                Logger.Warning("ContainsWithVersion version is 0 for: " + file);
                return false;
            }

            FileInfo info = GetFileInfo(file);
            if (version != info.Version)
            {
                return false;
            }
            
            // The same version with a different size is logged and reported as not contained.
            if (size != info.Size)
            {
                Logger.Error("DownloadedFilesContainer same version wrong size: " + file);
                return false;
            }
            return true;
        }

        public byte[] GetFileData(string name)
        {
            if (!ContainsAny(name))
            {
                Logger.Error("ResourceLoader.GetFileData no file " + name);
                return null;
            }

            string fileName = _getFullFilePath(name);
            var info = GetFileInfo(name);

            return InternalReadAllBytes(fileName + "." + info.Version);
        }

        public WWW GetFileAsWWW(string name)
        {
            if (!ContainsAny(name))
            {
                Logger.Error("ResourceLoader.GetFileAsWWW no file " + name);
                return null;
            }

            string fileName = _getFullFilePath(name);
            var info = GetFileInfo(name);

            return new WWW("file:///" + fileName + "." + info.Version);
        }

        public void RemoveFile(string name)
        {
            FileInfo fileInfo = GetFileInfo(name);
            if (fileInfo.FileExists())
            {
                try
                {
                    string fileName = _getFullFilePath(name);
                    File.Delete(fileName + "." + fileInfo.Version);
                    // Dropping the cache entry makes the next lookup rescan the directory. Only
                    // UnauthorizedAccessException is caught here; other delete errors propagate.
                    _fileNameToVersion.Remove(name);
                    Logger.LogFormat("DownloadedFilesContainer.RemoveFile {0}", name);
                }
                catch (UnauthorizedAccessException ex)
                {
                    ErrorHandler.CriticalError(ErrorType.FileSystemError,
                        string.Format("Failed remove file {0}. Error: {1}", name, ex));
                }
            }
        }

        [System.Security.SecurityCritical]
        private static byte[] InternalReadAllBytes(string path)
        {
            // Returned unchanged when access is denied, so callers get an empty array rather than
            // null. The overflow and EOF exceptions below are not caught and propagate.
            byte[] bytes = new byte[0];
            try
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, false))
                {
                    int index = 0;
                    long fileLength = stream.Length;

                    // Arrays are indexed by int, so a file longer than int.MaxValue bytes cannot
                    // fit in one array.
                    if (fileLength > int.MaxValue)
                    {
                        throw new System.Exception("Overflow file size: " + fileLength + " in file " + path);
                    }

                    int count = (int) fileLength;
                    bytes = new byte[count];
                    // Read may return fewer bytes than requested, so the loop continues until the
                    // full length is filled. A 0-byte read means the file ended early.
                    while (count > 0)
                    {
                        int bytesRead = stream.Read(bytes, index, count);
                        if (bytesRead == 0)
                            throw new System.Exception("Unexpected EOF: " + path);

                        index += bytesRead;
                        count -= bytesRead;
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                ErrorHandler.CriticalError(ErrorType.FileSystemError,
                    string.Format("Failed read bytes from {0}. Error: {1}", path, ex));
            }
            return bytes;
        }

        [System.Security.SecurityCritical]
        private static void InternalWriteAllBytes(string path, byte[] bytes)
        {
            try
            {
                // FileMode.Create truncates any existing file at this versioned path.
                using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read, 4096, false))
                    stream.Write(bytes, 0, bytes.Length);
            }
            catch (UnauthorizedAccessException ex)
            {
                ErrorHandler.CriticalError(ErrorType.FileSystemError,
                    string.Format("Failed write bytes from {0}. Error: {1}", path, ex));
            }
        }

        public void SaveFile(string name, byte[] bytes, long version)
        {
            // Deleting the old versioned copy first leaves a single candidate on disk. Two
            // candidates would make CreateFileInfo delete both on a later scan.
            if (ContainsAny(name))
            {
                RemoveFile(name);
            }

            string fileName = _getFullFilePath(name);

            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            InternalWriteAllBytes(fileName + "." + version, bytes);

            // The cached size is the number of bytes written, which is the value
            // ContainsWithVersion compares against.
            _fileNameToVersion[name] = new FileInfo {Version = version, Size = bytes.Length};
        }
    }
}
