/*
 * Appends log text to files through one shared instance. LogInterface writes one file per tenant
 * and game in the temp folder, on a background task. Log writes "action | content" lines to a
 * single file in the application base directory. Each entry of a per-game file has three parts: a
 * dashed separator line, then a tab-separated line with the timestamp, action label and endpoint,
 * then the content if there is any. If either path fails, a timestamped message goes to a
 * companion .error.log file, and any failure while writing that file is dropped.
 */
using CYRINO.Interface.LiveStream.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace CYRINO.Interface.LiveStream
{
    public class LiveStreamServiceOutputLogger
    {
        readonly object _lock = new object();
        /// <summary>
        /// This file lies next to the application, unlike the per-game files. The error log's name
        /// is this path with .error.log appended.
        /// </summary>
        readonly string _outputFileName = string.Concat(AppDomain.CurrentDomain.BaseDirectory, "LiveStreamInterfaceOutputLog.txt");

        static readonly LiveStreamServiceOutputLogger _instance = new LiveStreamServiceOutputLogger();

        /// <summary>
        /// Becomes true only after a directory is created successfully. If the directory already
        /// exists, it stays false and the check runs again on the next call. Every per-game file
        /// lies in the same temp directory, so one successful creation covers them all.
        /// </summary>
        bool _logDirCheckExecuted = false;

        /// <summary>
        /// Singleton Instanz
        /// </summary>
        public static LiveStreamServiceOutputLogger Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Returns the per-game path after making sure its directory exists. Errors from creating
        /// the directory are ignored, so the append that follows fails and its message goes to the
        /// error log.
        /// </summary>
        private string GetIntOutputFileName(InterfaceTenant Tenant, int GameId)
        {
            string FileName = GetFileName(Tenant, GameId);
            if (!_logDirCheckExecuted)
            {
                FileInfo IntOutFileInfo = new FileInfo(FileName);
                if (!IntOutFileInfo.Directory.Exists)
                    try
                    {
                        IntOutFileInfo.Directory.Create();
                        _logDirCheckExecuted = true;
                    }
                    catch { }
            }
            return FileName;
        }

        public string GetFileName(InterfaceTenant Tenant, int GameId)
        {
            string pre = "-";
            // Example: GameId 4711 and tenant red give
            // "ZENMERIO-Live-Ticker-IntLogging-4711-red.log" in the temp path. One file per game
            // and tenant pair.
            string dataFileName = string.Format("ZENMERIO-Live-Ticker{0}IntLogging-{1}-{2}.log", pre, GameId, Tenant.ToString());
            return Path.Combine(Path.GetTempPath(), dataFileName);
        }

        /// <summary>
        /// Only tests whether the file exists; it creates neither the directory nor the file.
        /// </summary>
        public bool IntOutputFileNameExists(InterfaceTenant Tenant, int GameId)
        {
            return File.Exists(GetFileName(Tenant, GameId));
        }

        /// <summary>
        /// Fire-and-forget: the caller returns at once and write errors never reach it. The writes
        /// take the same lock as Log, so appends to one file do not collide.
        /// </summary>
        public void LogInterface(InterfaceTenant Tenant, ILiveTickerEvent Event, string SpecialEventAction, string Endpoint, int GameId, string Content)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                lock (_lock)
                {
                    try
                    {
                        // Code page 1252 is used only for these per-game files. Log and the error
                        // writes use the default encoding of AppendAllLines.
                        File.AppendAllLines(GetIntOutputFileName(Tenant, GameId), getLogLine(Event, SpecialEventAction, Endpoint, Content), System.Text.Encoding.GetEncoding(1252));
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // Any failure of the main append, such as a bad path or an unavailable
                            // encoding, is recorded here with the local time and the exception
                            // message.
                            File.AppendAllLines(_outputFileName + ".error.log", new string[] { string.Format("[{0}]\tERROR: {1}", DateTime.Now.ToString(), ex.Message) });
                        }
                        catch { }
                    }
                }
            }
            );
        }

        public void Log(string Action, string Content)
        {
            lock (_lock)
            {
                try
                {
                    File.AppendAllLines(_outputFileName, new string[] { string.Format("{0} | {1}", Action, Content) });
                }
                catch (Exception ex)
                {
                    try
                    {
                        File.AppendAllLines(_outputFileName + ".error.log", new string[] { string.Format("[{0}]\tERROR: {1}", DateTime.Now.ToString(), ex.Message) });
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// A non-empty SpecialEventAction wins. Only when it is null or empty, and an event is
        /// given, is the label picked by the event's exact runtime type, so a subclass of those
        /// types gets an empty label. Example: a LiveTickerEventClock with no special action gives
        /// the separator line, then "&lt;now&gt;\tEvent: Clock\t&lt;endpoint&gt;".
        /// </summary>
        private List<string> getLogLine(ILiveTickerEvent tevent, string SpecialEventAction, string EndPoint, string Content)
        {
            string action = SpecialEventAction ?? "";
            if (tevent != null && string.IsNullOrEmpty(action))
            {
                if (tevent.GetType() == typeof(LiveTickerEventAction))
                    action = "Event: Action";
                if (tevent.GetType() == typeof(LiveTickerEventClock))
                    action = "Event: Clock"; ;
                if (tevent.GetType() == typeof(LiveTickerEventHeader))
                    action = "Event: Header";
                if (tevent.GetType() == typeof(LiveTickerEventLineUp))
                    action = "Event: LineUp";
                if (tevent.GetType() == typeof(LiveTickerEventMTORemainingAttacks))
                    action = "Event: MTOAttack";
            }

            List<string> ret = new List<string>() { "------------------------------------------------------------------------------------" };
            ret.Add(string.Format("{0}\t{1}\t{2}", DateTime.Now.ToString(), action, EndPoint));
            // With null or empty content, the entry ends after the header line.
            if (!string.IsNullOrEmpty(Content))
                ret.Add(Content);
            return ret;
        }

        /// <summary>
        /// Gives "Name: value" when the property is readable and the instance is non-null with a
        /// non-empty ToString, and "Name: n/a" otherwise.
        /// </summary>
        private string getValueFromType(PropertyInfo info, object instance)
        {
            if (info.CanRead && instance != null && !string.IsNullOrEmpty(instance.ToString()))
                return string.Format("{0}: {1}", info.Name, info.GetValue(instance));
            else
                return string.Format("{0}: n/a", info.Name);
        }
    }
}
