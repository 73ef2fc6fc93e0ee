/*
 * Runs stubs/fbc_box.py under python3 as a separate process on the fixed Port and collects each
 * line it prints, using a background output reader. The constructor blocks until the process
 * prints its first line, so a test can connect right after building a Box. Frames filters that
 * output down to the frames received, and Dispose ends the process with SIGTERM.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace LorviNo.Tests
{
    /// <summary>The box stand-in, stubs/fbc_box.py, on a port of its own, with what it printed.</summary>
    sealed class Box : IDisposable
    {
        public readonly string Port = "/dev/ttyUSB7";
        readonly Process process;
        readonly List<string> output = new List<string>();

        public Box(string options = "")
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one directory at a time from the run folder until it finds a folder that
            // holds stubs/fbc_box.py.
            while (!File.Exists(Path.Combine(folder, "stubs", "fbc_box.py")))
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            var start = new ProcessStartInfo("python3", "-u " + Path.Combine(folder, "stubs", "fbc_box.py") + " --port " + Port + " " + options)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            process = Process.Start(start);
            process.OutputDataReceived += (sender, line) => { if (line.Data != null) lock (output) output.Add(line.Data); };
            process.BeginOutputReadLine();
            if (!FormDriver.WaitFor(() => Output().Any()))
                throw new InvalidOperationException("The box stand-in did not start.");
        }

        public string[] Output()
        {
            lock (output) return output.ToArray();
        }

        /// <summary>The frames the box got, as it printed them: "B 50", "E 1000", ...</summary>
        public string[] Frames()
        {
            // Strips the seven-character prefix, so "frame: B 50" becomes "B 50".
            return Output().Where(line => line.StartsWith("frame: ")).Select(line => line.Substring(7)).ToArray();
        }

        public void Dispose()
        {
            if (process.HasExited)
                return;
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
        }
    }
}
