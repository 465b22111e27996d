/*
 * Formats each log entry as one line of tab-separated fields (timestamp to milliseconds, then
 * category, class, function and message) and appends it to the file named through SetLogFileName.
 * The same lock covers both setting the name and writing, so a name change never lands in the
 * middle of a write.
 */
using System;
using System.IO;
using System.Text;

namespace ObvoRo.CommonDefine
{
    public enum LogType
    {
        Log,
        Log3DCamera,
        LogDebug,
        LogPPCSocket,
        RunOnce,
    }

    /// <summary>
    /// Appends one time-stamped line per call to the log file. Nothing is written until a file
    /// name is set; calls from several threads are serialised.
    /// </summary>
    public class UtLog
    {
        private readonly object LockObject = new object();
        private string LogFileName = "";

        public void SetLogFileName(string FileName)
        {
            lock (LockObject)
            {
                LogFileName = FileName;
            }
        }

        public string GetLogFileName()
        {
            return LogFileName;
        }

        public void Add(LogType Type, string ClassName, string FunctionName, string Message)
        {
            // The enum member's name becomes the category text; for example, LogType.Log3DCamera
            // is written as "Log3DCamera".
            Add(Type.ToString(), ClassName, FunctionName, Message);
        }

        public void Add(string Category, string ClassName, string FunctionName, string Message)
        {
            lock (LockObject)
            {
                if (string.IsNullOrEmpty(LogFileName))
                {
                    return;
                }
                string Line = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "\t" + Category + "\t" + ClassName + "\t" + FunctionName + "\t" + Message;
                // A failed write is swallowed, so the entry is lost and the caller never sees the
                // error.
                try
                {
                    File.AppendAllText(LogFileName, Line + "\r\n", Encoding.Default);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
