/*
 * Keeps an app log as a series of rotating files under the Logs folder of persistent data. Entries
 * are written into an in-memory buffer, and each Flush copies that whole buffer to the current
 * file, whose name is a session timestamp, a '#' and a running index. When an entry would push the
 * buffer past the size limit, the buffer is flushed and closed, a new buffer and index start, and
 * the oldest files beyond the count limit are deleted. Log writes nothing until StartNewSession
 * creates the first buffer, and the text getters join earlier files read from disk with the live
 * buffer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Sh.Settings;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using Debug = System.Diagnostics.Debug;

namespace Sh.ErrorHandling
{
    public sealed class FileLogFlusher
    {
        /// <summary>
        /// Separates the session timestamp from the file index in every log file name.
        /// </summary>
        private const char IndexDelimiter = '#';

        /// <summary>
        /// Index of the current file within the session and the suffix of its name, so the third
        /// file of a session ends in '#3'.
        /// </summary>
        private int _filesCountInThisSession;
        /// <summary>
        /// Files written since StartSubsession, the current one included; GetSubsessionLog reads
        /// this many from the end of the file list.
        /// </summary>
        private int _filesCountInThisSubsession;

        /// <summary>
        /// Last formatted entry, repeated at the top of each new file so that file opens with
        /// context.
        /// </summary>
        private string _lastLogEntry;
        /// <summary>
        /// Previous message and stack trace, compared against each new entry to fold consecutive
        /// duplicates into a count.
        /// </summary>
        private string _lastLogMessage = string.Empty;
        private string _lastLogStackTrace = string.Empty;
        private int _repeatedMessageCount;

        /// <summary>
        /// Build version of the previous run, read once per process by GetHead and shared by all
        /// instances.
        /// </summary>
        private static string _previousVersion;

        private readonly string _dirPath;
        private string _baseFileName;
        /// <summary>
        /// Known log files with their creation times, oldest first; each newly created file is
        /// appended at the end.
        /// </summary>
        private List<KeyValuePair<string, DateTime>> _fileEntries;
        /// <summary>
        /// Holds the current file's text; nothing reaches disk until Flush.
        /// </summary>
        private MemoryStream _memoryStream;
        private StreamWriter _logWriter;
        /// <summary>
        /// Size limit in bytes; the public property exposes it in kilobytes.
        /// </summary>
        private int _maxLogFileSize;

        public FileLogFlusher()
        {
            // With these defaults a file rolls over near 256 KB, and at most ten files are kept,
            // files from earlier runs included.
            MaxLogFiles = 10;
            MaxLogFileSize = 256; // Kb

            _dirPath = Path.Combine(Application.persistentDataPath, "Logs");

            if (!Directory.Exists(_dirPath))
            {
                Directory.CreateDirectory(_dirPath);
            }

            // Existing files are loaded before trimming, so files from old runs count toward the
            // limit.
            CheckExistingLogs();
            CorrectFilesAmount();
        }

        public int MaxLogFileSize
        {
            // Stored in bytes: setting 256 keeps 262144, and reading divides back, truncating any
            // remainder.
            get { return _maxLogFileSize/1024; }
            set { _maxLogFileSize = value*1024; }
        }

        public int MaxLogFiles { get; set; }

        /// <summary>
        /// Returns the current call stack without the logging frames. The lines are reversed so the
        /// outermost caller comes first, trailing blank lines are skipped, and lines are kept until
        /// the first Debug, CriticalError or log-callback frame, then reversed back. A trace of
        /// Debug:Log, Game:Foo, Game:Main gives Game:Foo then Game:Main. If no such frame appears,
        /// the whole trace is kept, and any exception becomes a text result instead of being
        /// thrown.
        /// </summary>
        public static string GetStackTrace()
        {
            try
            {
                var stackTrace = UnityEngine.StackTraceUtility.ExtractStackTrace().Split('\n')
                    .Reverse().SkipWhile(s => s.Length == 0).TakeWhile(s =>
                        !s.StartsWith("UnityEngine.Debug:") && !s.StartsWith("Sh.ErrorHandler:CriticalError") &&
                        !s.StartsWith("UnityEngine.Application:CallLogCallback")).Reverse();
                return string.Join("\n", stackTrace.ToArray());
            }
            catch (Exception e)
            {
                return "GetStackTrace.Exception: " + e.Message;
            }
        }

        public void StartNewSession()
        {
            // Flushes and closes the previous buffer while the old base name and index still point
            // at its file.
            DisposeLogWriter();
            _filesCountInThisSession = 0;
            _filesCountInThisSubsession = 0;

            // A new timestamp gives the session its own file names, and the reset counters make
            // its first file index 1.
            CreateBaseFileName();

            CreateNewLogWriter();
            _logWriter.WriteLine("######### New Session started at {0} #########", DateTime.Now);
            _logWriter.WriteLine(GetHead());
            // Carries over the last entry logged before this point, or an empty line if nothing
            // was logged yet.
            _logWriter.WriteLine(_lastLogEntry);
        }

        public void Highlight(string message)
        {
            // In the editor the message is logged unchanged; elsewhere it is boxed in dashed
            // lines.
            if (!Application.isEditor)
            {
                message = $"\n-----------------------------------------" + $"\n" +
                          $"|       {message}          |\n" +
                          $"-----------------------------------------";
            }

            Sh.Utils.Log.Logger.Log(message);
        }

        private void CreateBaseFileName()
        {
            DateTime now = DateTime.Now;
            // The time uses dashes, so the file name contains no colons.
            _baseFileName = now.ToString("yyyy-MM-dd") + "_" + now.ToString("HH-mm-ss");
        }

        private static string VersionDescription(string version, int jenkinsBuildNumber, string revision)
        {
            return $"{version}(j:{jenkinsBuildNumber}, r:{revision})";
        }

        public static string GetHead()
        {
            string curVersion = VersionDescription(BuildVersion.Version, BuildVersion.JenkinsBuildNumber,
                BuildVersion.Revision);

            // Only the first call in a process reads the stored previous version and saves the
            // current one; later calls reuse that value, so every header in the run shows the same
            // previous version.
            if (_previousVersion == null)
            {
                _previousVersion = SharedData.Common.LoadString("FileLogFlusher.LastRunBuildVersion", "NA");
                SharedData.Common.SaveString("FileLogFlusher.LastRunBuildVersion", curVersion);
            }
            var headBuilder = new StringBuilder();
            headBuilder.AppendFormat("     Version: {0}\n", curVersion);
            headBuilder.AppendFormat("Prev.Version: {0}\n", _previousVersion);
            headBuilder.AppendFormat("      Device: {0}\n", SystemInfo.deviceModel);
            headBuilder.AppendFormat("          OS: {0}\n", SystemInfo.operatingSystem);
            headBuilder.AppendFormat("      Memory: {0} Mb\n", SystemInfo.systemMemorySize);
            headBuilder.AppendFormat("    Graphics: {0} Mb\n", SystemInfo.graphicsMemorySize);
            headBuilder.AppendFormat("   Processor: {0}\n", SystemInfo.processorType);
            headBuilder.AppendFormat("Shader Level: {0}\n", SystemInfo.graphicsShaderLevel);
            headBuilder.AppendFormat("  Connection: {0}\n", Application.internetReachability);
            headBuilder.AppendFormat("LoadingTasks: {0}\n", ErrorHandler.Instance.GetState().GetCurrentTasksAsString());
            headBuilder.AppendFormat("   Stopwatch: {0}\n", GameTime.IsUsingStopwatch);
            headBuilder.AppendFormat("      GameId: {0}\n", Game.Id);

            return headBuilder.ToString();
        }

        private void CreateNewLogWriter()
        {
            if (_baseFileName == null)
            {
                CreateBaseFileName();
            }

            // Disposing before the counters move makes the final Flush write the old buffer under
            // the old index.
            DisposeLogWriter();

            _filesCountInThisSession++;
            _filesCountInThisSubsession++;

            string fileName = _baseFileName + IndexDelimiter + _filesCountInThisSession;

            var filePath = Path.Combine(_dirPath, fileName);
            // The new file is listed before it exists on disk, so trimming counts it and the read
            // methods treat the last entry as the live buffer.
            _fileEntries.Add(new KeyValuePair<string, DateTime>(filePath, DateTime.Now));

            _memoryStream = new MemoryStream();
            // AutoFlush pushes each write into the memory buffer at once, so the buffer length
            // matches the text written.
            _logWriter = new StreamWriter(_memoryStream, Encoding.UTF8) {AutoFlush = true};

            // May delete the oldest files, earlier sessions' included, to bring the count down to
            // MaxLogFiles.
            CorrectFilesAmount();
        }

        private void CheckExistingLogs()
        {
            // Every file in the folder is counted, whatever its name.
            var files = Directory.GetFiles(_dirPath);
            _fileEntries = new List<KeyValuePair<string, DateTime>>();
            foreach (var filePath in files)
            {
                _fileEntries.Add(new KeyValuePair<string, DateTime>(filePath, File.GetCreationTime(filePath)));
            }

            // Sorted by ascending creation time, so index 0 is the oldest file and the first to be
            // deleted.
            _fileEntries.Sort(CompareFiles);
        }

        private void CorrectFilesAmount()
        {
            while (_fileEntries.Count > MaxLogFiles)
            {
                // We don't want to break whole logic just because of not deleted file.
                try
                {
                    File.Delete(_fileEntries[0].Key);
                }
                catch (Exception)
                {
                }
                // The entry is dropped even when deletion failed, so each pass shrinks the list
                // and the loop ends.
                _fileEntries.RemoveAt(0);
            }
        }

        private int CompareFiles(KeyValuePair<string, DateTime> file1, KeyValuePair<string, DateTime> file2)
        {
            // Never returns 0: with equal times, the first argument sorts after the second.
            return file1.Value < file2.Value ? -1 : 1;
        }

        public void LogRepeatedMessageIfNeeded()
        {
            // Writes the pending count for a run of duplicates and clears the remembered message,
            // so the next identical message starts a new run instead of extending the old count.
            if (_repeatedMessageCount > 0)
            {
                _logWriter.WriteLine("\trepeated {0} times.", _repeatedMessageCount);
                _repeatedMessageCount = 0;
                _lastLogMessage = string.Empty;
                _lastLogStackTrace = string.Empty;
            }
        }

        public void Log(string logMessage, string stackTrace, LogType logType)
        {
            if (_logWriter == null)
            {
                return;
            }

            // Only these types write their stack trace into the file and have it compared for
            // duplicates.
            bool withStackTrace = logType == LogType.Error || logType == LogType.Exception || logType == LogType.Assert;
            // A duplicate is the same message, plus the same stack trace for error types, and it
            // only raises the counter; three identical warnings in a row become one line followed
            // by 'repeated 2 times.'
            if (_lastLogMessage.Equals(logMessage))
            {
                if (!withStackTrace || _lastLogStackTrace.Equals(stackTrace))
                {
                    _repeatedMessageCount++;
                    return;
                }
            }

            // A different message ends the run, so its count is written before the new entry.
            LogRepeatedMessageIfNeeded();

            _lastLogMessage = logMessage;
            _lastLogStackTrace = stackTrace;

            // The line has a two-digit-year date, a time with milliseconds, and the type
            // right-aligned in ten characters, so Warning gets three leading spaces.
            _lastLogEntry = string.Format("{0:yy/MM/dd HH:mm:ss,fff}: [{1}] {2}", DateTime.Now,
                logType.ToString().PadLeft(10), logMessage);
            // Continuation lines of a multi-line message are indented by a tab.
            _lastLogEntry = _lastLogEntry.Replace("\n", "\n\t");
            if (withStackTrace)
            {
                _lastLogEntry = _lastLogEntry + Environment.NewLine + "\t" + stackTrace.Replace("\n", "\n\t");
            }
            // Removes the trailing tab and newline that the indent step leaves when a message or
            // trace ends in a newline.
            _lastLogEntry = _lastLogEntry.TrimEnd('\n', '\r', '\0', '\t');

            // The entry's size is its UTF-16 byte count, two bytes per character, added to the
            // buffer's current length; with the 262144-byte default, a buffer at 262000 bytes plus
            // a 100-character entry gives 262200, which starts a new file.
            int addEntryBytes = Encoding.Unicode.GetByteCount(_lastLogEntry);
            long curSessionSize = _logWriter.BaseStream.Length;
            if (curSessionSize + addEntryBytes > _maxLogFileSize)
            {
                LogRepeatedMessageIfNeeded();
                // Marks the end of this file before it is flushed and closed.
                _logWriter.WriteLine("-------------   to be continued   --------------->");

                CreateNewLogWriter();
                _logWriter.WriteLine("######### Log file overfilled; index: {0} at {1} #########",
                    _filesCountInThisSession, DateTime.Now);
                // Each continuation file repeats the header and then holds the entry that did not
                // fit.
                _logWriter.WriteLine(GetHead());
                _logWriter.WriteLine(_lastLogEntry);
            }
            else
            {
                _logWriter.WriteLine(_lastLogEntry);
            }
        }

        public string GetCurSessionLog()
        {
            // Before StartNewSession, or after disposal, there is no buffer to read.
            if (_logWriter == null)
            {
                return "Error: no log writer";
            }

            // Covers only the current file's buffer, not the earlier files of the session.
            var streamLength = (int) _logWriter.BaseStream.Length;
            var reader = new BinaryReader(_logWriter.BaseStream);
            // Reading from the start leaves the position at the end, where later writes continue;
            // the reader is not disposed, because disposing it would close the shared stream.
            reader.BaseStream.Position = 0;
            var buffer = reader.ReadBytes(streamLength);
            var logs = Encoding.UTF8.GetString(buffer);
            return logs;
        }

        public void StartSubsession()
        {
            // The current file becomes the first of the subsession, and each rollover adds one.
            _filesCountInThisSubsession = 1;
        }

        public string GetSubsessionLog()
        {
            return GetLastFilesLog(_filesCountInThisSubsession);
        }

        public string GetFullSessionsLog()
        {
            // The count covers every listed file, so the start index clamps to 0 and files from
            // earlier sessions are included.
            return GetLastFilesLog(_fileEntries.Count);
        }

        private string GetLastFilesLog(int filesCount)
        {
            try
            {
                var sb = new StringBuilder();
                var lastFileIndex = _fileEntries.Count - 1;
                // Reads from disk the filesCount-1 files before the last one, then appends the
                // live buffer in place of the last; with five listed files and filesCount 2, only
                // entry 3 is read. Files missing from disk are skipped.
                for (int i = Mathf.Max(lastFileIndex - (filesCount - 1), 0); i < lastFileIndex; i++)
                {
                    if (File.Exists(_fileEntries[i].Key))
                    {
                        // Shared read-write access lets the file be read while it may also be open
                        // for writing.
                        using (var fs = new FileStream(_fileEntries[i].Key, FileMode.Open, FileAccess.Read,
                            FileShare.ReadWrite))
                        using (var reader = new StreamReader(fs))
                        {
                            sb.Append(reader.ReadToEnd());
                            reader.Close();
                        }
                    }
                }

                sb.Append(GetCurSessionLog());
                return sb.ToString();
            }
            catch (Exception e)
            {
                // Failures come back as text, so the caller still gets a string.
                return "GetLastFilesLog.Exception: " + e.Message + " " + e.StackTrace;
            }
        }

        private void DisposeLogWriter()
        {
            try
            {
                // Flushing first puts the remaining text on disk before the buffer is closed.
                Flush();

                if (_logWriter != null)
                {
                    _logWriter.Close();
                    _logWriter.Dispose();
                }

                if (_memoryStream != null)
                {
                    _memoryStream.Close();
                    _memoryStream.Dispose();
                }
                _logWriter = null;
            }
            catch (Exception)
            {
                // The writer is dropped even on failure, so Log returns early from then on.
                _logWriter = null;
            }
        }

        public void Flush()
        {
            if (_logWriter != null)
            {
                // The pending duplicate count is written first so that it lands in the file.
                LogRepeatedMessageIfNeeded();
                _logWriter.Flush();

                try
                {
                    // Each flush writes the whole buffer from the start of the file; because the
                    // buffer only grows, this covers the earlier copy.
                    string fileName = _baseFileName + IndexDelimiter + _filesCountInThisSession;
                    var path = Path.Combine(_dirPath, fileName);

                    var content = _memoryStream.ToArray();
                    using (var fs = File.Open(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
                    {
                        fs.Write(content, 0, content.Length);
                        fs.Close();
                    }
                }
                catch (UnauthorizedAccessException e)
                {
                    ErrorHandler.SilentReportException("Failed to write log file", e);
                }
            }
        }
    }
}
