/*
 * Exercises Logger directly inside the settings folder: pruning of old logs on creation, appending
 * to an existing file, and the format of exception entries. Aged backdates a file's write time so
 * the pruning can be tested without waiting.
 */
using System;
using System.IO;
using Belrorel_logger;
using Xunit;

namespace LorviNo.Tests
{
    public class LoggerTests
    {
        static string InSettings(string name)
        {
            Directory.CreateDirectory(FormDriver.SettingsFolder);
            return Path.Combine(FormDriver.SettingsFolder, name);
        }

        static string Aged(string name, int days)
        {
            string path = InSettings(name);
            File.WriteAllText(path, "old");
            // For example, 9 days gives a write time nine days before now.
            File.SetLastWriteTime(path, DateTime.Now.AddDays(-days));
            return path;
        }

        [Fact]
        public void EnablingAgainRemovesOnlyLogsOlderThanEightDays()
        {
            // The first log is created before the aged files and the second is created after them.
            // Only the 9-day-old .log file should disappear, while the 7-day-old file, the .txt
            // file and the fresh log should remain.
            new Logger(9, "LoggerTest_first.log");
            string old = Aged("LoggerTest_old.log", 9), young = Aged("LoggerTest_young.log", 7), other = Aged("LoggerTest_old.txt", 9);
            new Logger(9, "LoggerTest_second.log");
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(young));
            Assert.True(File.Exists(other));
            Assert.True(File.Exists(InSettings("LoggerTest_first.log")));
        }

        [Fact]
        public void EnablingAnExistingLogAddsAfterItsContent()
        {
            // 500 characters plus a newline must survive as a prefix, and the new entries must
            // follow them, ending with the version line.
            string path = InSettings("LoggerTest_existing.log"), old = new string('x', 500) + "\n";
            File.WriteAllText(path, old);
            new Logger(9, "LoggerTest_existing.log").disableLogging();
            string log = File.ReadAllText(path);
            Assert.StartsWith(old, log);
            Assert.EndsWith("| FBC version: 0.1.0.5\n", log);
        }

        [Fact]
        public void WriteExceptionWritesEntryMessageAndStackTrace()
        {
            var logger = new Logger(9, "LoggerTest_exception.log");
            Exception error;
            try { throw new InvalidOperationException("box unplugged"); }
            catch (Exception thrown) { error = thrown; }
            logger.writeException("Connect", error);
            logger.disableLogging();
            string log = File.ReadAllText(InSettings("LoggerTest_exception.log"));
            Assert.Contains("| Error at: Connect, error message: System.InvalidOperationException: box unplugged", log);
            Assert.Contains("| Stack Trace " + error.StackTrace, log);
        }
    }
}
