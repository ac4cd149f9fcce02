using System;
using System.IO;

namespace com.rational.ag.loader.io
{
    /// <summary>
    /// Appends the loader's messages to loader.log in the current folder.
    /// </summary>
    public static class Logging
    {
        private const String logFile = "loader.log";
        private static readonly Object fileLock = new Object();

        public static void logInformation(String message)
        {
            write("INFO", message);
        }

        public static void logError(Exception exp)
        {
            write("ERROR", exp.GetType().FullName + ": " + exp.Message + Environment.NewLine + exp.StackTrace);
        }

        /// <summary>
        /// The full path of the log file.
        /// </summary>
        public static String getLogFile()
        {
            return Path.GetFullPath(logFile);
        }

        private static void write(String level, String message)
        {
            lock (fileLock)
            {
                File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + message + Environment.NewLine);
            }
        }
    }
}
