using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Belrorel_logger
{
    public class Logger
    {
        public string strLogPath;

        /// <summary>
        /// The stream is static, so every Logger instance shares one log file; enabling logging on
        /// any instance replaces the file all instances write to.
        /// </summary>
        private static StreamWriter logFileStream = null;

        /// <summary>
        /// Constructor for the Logger class, initializes the filepath to the ApplicationData folder for LorviNo.
        /// </summary>
        public Logger()
        {
            strLogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"LorviNo\\");
        }

        /// <summary>
        /// Constructor for the Logger class with type of logging and log name specified, initializes the filepath to the ApplicationData folder for LorviNo.
        /// </summary>
        /// <param name="logLevel">Ignored</param>
        /// <param name="logFileName">The file name of the log (without path) </param>
        public Logger(int logLevel, string logFileName)
        {
            strLogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"LorviNo\\");
            enableLogging(logLevel, logFileName);
        }


        /// <summary>
        /// This method initializes the log file.
        /// </summary>
        /// <param name="logLevel">Ignored.</param>
        /// <param name="logFileName">The filename of the log (without the path)</param>
        public void enableLogging(int logLevel, string logFileName)
        {
            if (logFileStream != null)
            {
                // Errors while closing or deleting are swallowed so that a locked or missing old
                // log never stops the new log from being opened.
                try
                {
                    logFileStream.Close();

                    // Delete the old logs, as we are only going to keep one week
                    string[] files = Directory.GetFiles(strLogPath);

                    foreach (string file in files)
                    {
                        FileInfo fi = new FileInfo(file);
                        // Only files ending in ".log" and created more than eight days ago are
                        // removed; other files in the folder are left alone.
                        if ((fi.CreationTime < (DateTime.Now.AddDays(-8))) && (fi.Extension.Equals(".log"))) fi.Delete();
                    }
                }
                catch { }
            }

            // Create log folder if it doesn't exist
            DirectoryInfo dirInfo = new DirectoryInfo(strLogPath);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }

            FileInfo logPath = new FileInfo(strLogPath + logFileName);
            // Append keeps an existing log and writes after its old content. FileShare.Read lets
            // other programs read the log while it is open.
            logFileStream = new StreamWriter(logPath.Open(FileMode.Append, FileAccess.Write, FileShare.Read));
            // Flushing after every line keeps entries on disk even if the process ends without
            // disableLogging.
            logFileStream.AutoFlush = true;
            writeLog("Logging enabled.");
            var assembly = typeof(Logger).Assembly;
            var assemblyName = assembly.GetName();
            var version = assemblyName.Version;
            writeLog("FBC version: " + version);
        }

        /// <summary>
        /// Closes the log file and terminates the log.
        /// </summary>
        public void disableLogging()
        {
            // Calling this before enableLogging, or twice, throws because the stream is null.
            logFileStream.Close();
            logFileStream = null;
        }


        public void writeException(string entry, Exception E)
        {
            writeLog("Error at: " + entry + ", error message: " + E.ToString());
            writeLog("Stack Trace " + E.StackTrace);
        }

        /// <summary>
        /// method to write a log entry.
        /// </summary>
        /// <param name="entry">The text to write.</param>
        public void writeLog(string entry)
        {
            try
            {
                DateTime time1 = DateTime.Now;
                if (logFileStream != null)
                {
                    // Milliseconds are padded to three digits, so 7 ms prints as "007".
                    logFileStream.WriteLine(" > " + time1.ToString("yyyy-MM-dd HH:mm:ss.") + time1.Millisecond.ToString().PadLeft(3, '0') + " | " + entry);
                }
            }
            catch { }
        }
    }
}
