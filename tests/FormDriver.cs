/*
 * Shows a fresh FBC_Form for one test and reaches its private controls through reflection. The
 * constructor deletes earlier logs and Data.txt, then starts a background thread that records and
 * closes message boxes until Dispose sets the flag. The test thread drives the form through Click
 * and Connect and waits with WaitFor, which pumps the UI message queue so that invoked work and
 * worker completions can run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LorviNo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorviNo.Tests
{
    /// <summary>
    /// The form as Program creates it, shown, with its private controls reached by name. Every
    /// message box it shows is recorded and closed 1.5 s later, as a user would close it.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        public static readonly string SettingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorviNo");
        public readonly FBC_Form Form;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Read by the message-box thread, which stops polling once this is set.
        /// </summary>
        bool disposed;

        public FormDriver()
        {
            Directory.CreateDirectory(SettingsFolder);
            // Each test starts without old logs or saved settings, so Log finds only the log this
            // form creates.
            foreach (string file in Directory.GetFiles(SettingsFolder, "LorviNoForm_*.log").Append(Path.Combine(SettingsFolder, "Data.txt")))
                File.Delete(file);
            // Controls changed from another thread throw, as under a debugger on .NET Framework.
            Control.CheckForIllegalCrossThreadCalls = true;
            Form = new FBC_Form();
            Form.Show();
            // Processes the messages queued by Show so the form is fully up before the test acts.
            Application.DoEvents();
            new Thread(CloseMessageBoxes) { IsBackground = true }.Start();
        }

        void CloseMessageBoxes()
        {
            // Reads each box's text from a private field of the nested form type, so this relies
            // on that internal layout.
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            var seen = new Dictionary<Form, Stopwatch>();
            while (!disposed)
            {
                // Polls every 50 ms. A box is recorded once, when its handle is first seen, and
                // closed on its own thread through BeginInvoke once 1500 ms have passed since
                // then.
                foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                    if (box.GetType().DeclaringType == typeof(MessageBox) && box.IsHandleCreated)
                    {
                        if (!seen.ContainsKey(box))
                        {
                            seen[box] = Stopwatch.StartNew();
                            lock (Messages) Messages.Add((string)text.GetValue(box));
                        }
                        else if (seen[box].ElapsedMilliseconds > 1500)
                            box.BeginInvoke(new Action(box.Close));
                    }
                Thread.Sleep(50);
            }
        }

        public T Get<T>(string name)
        {
            // The name must match a private instance field of FBC_Form exactly.
            return (T)typeof(FBC_Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Status { get { return Get<TextBox>("statusBox").Text; } }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public void Connect(Box box)
        {
            var ports = Get<ComboBox>("ComPortCbx");
            // A port missing from the list gives IndexOf -1, which leaves nothing selected.
            ports.SelectedIndex = ports.Items.IndexOf(box.Port);
            Click("ConnectBtn");
        }

        public string[] MessagesShown()
        {
            lock (Messages) return Messages.ToArray();
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var clock = Stopwatch.StartNew();
            // Pumps messages every 20 ms while waiting. The final call lets a condition that turns
            // true at the deadline still count, so the default waits up to 10000 ms.
            while (!condition() && clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        public static string Log()
        {
            // Single requires exactly one log file. FileShare.ReadWrite allows reading while the
            // form keeps the file open for writing.
            string path = Directory.GetFiles(SettingsFolder, "LorviNoForm_*.log").Single();
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        public void Dispose()
        {
            // Stops the message-box thread before the form goes away.
            disposed = true;
            Form.Close();
            Form.Dispose();
        }
    }
}
