/*
 * Drives the form's connect button against box processes that answer in different ways: the
 * expected model and mode, another model, silence, analog mode, or a port that has vanished. Each
 * test checks the status text, the message boxes recorded by FormDriver, the frames the box
 * received and the log lines. A refused or failed connect must leave the form in the state that
 * AssertInitialState describes.
 */
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorviNo.Tests
{
    public class ConnectTests
    {
        /// <summary>
        /// Disconnected state: the button offers Connect, Start is disabled and the serial port is
        /// closed.
        /// </summary>
        static void AssertInitialState(FormDriver driver)
        {
            Assert.Equal("Connect", driver.Get<Button>("ConnectBtn").Text);
            Assert.False(driver.Get<Button>("StartBtn").Enabled);
            Assert.False(driver.Get<SerialPort>("serialPort1").IsOpen);
        }

        [Fact]
        public void ConnectIdentifiesTheBoxAndLoadsTheLastSettings()
        {
            using (var box = new Box("--version 2.7"))
            using (var driver = new FormDriver())
            {
                // This must follow the FormDriver constructor, which deletes Data.txt. The seven
                // lines map in order to exposition, delay, flash, pause, flat number, brightness
                // and the mirror lockup state.
                File.WriteAllLines(Path.Combine(FormDriver.SettingsFolder, "Data.txt"), new[] { "1000", "300", "200", "500", "3", "50", "Checked" });
                driver.Connect(box);
                Assert.Equal(" Connected Belrorel FBC, Firmware version: 2.7", driver.Status);
                Assert.True(driver.Get<Button>("StartBtn").Enabled);
                // The identification sequence is the model query, then the version query, then the
                // mode query, with nothing else sent.
                Assert.Equal(new[] { "I", "V", "P" }, box.Frames());
                Assert.Equal(new[] { "1000", "300", "200", "500", "3", "50" }, new[] { "ExpositionTimeNUD", "DelayTimeNUD", "FlashTimeNUD", "PauseTimeNUD", "FlatNumberNUD", "BrightnessNUD" }.Select(name => driver.Get<NumericUpDown>(name).Text));
                Assert.True(driver.Get<CheckBox>("MirrorLockupChkB").Checked);
                Assert.Empty(driver.MessagesShown());
                string log = FormDriver.Log();
                Assert.Contains("| Model name answer from FBC: I FBC", log);
                Assert.Contains("| Firmware version answer from FBC: V 2.7", log);
                Assert.Contains("| Answer from FBC: The device is in SerialMode", log);
            }
        }

        [Fact]
        public void DisconnectReturnsToTheInitialState()
        {
            using (var box = new Box())
            using (var driver = new FormDriver())
            {
                driver.Connect(box);
                Assert.Equal("Disconnect", driver.Get<Button>("ConnectBtn").Text);
                driver.Click("ConnectBtn");
                AssertInitialState(driver);
            }
        }

        [Fact]
        public void ConnectWithoutAPortAsksForOne()
        {
            using (var driver = new FormDriver())
            {
                driver.Click("ConnectBtn");
                Assert.Equal(new[] { "Please select Serial Port" }, driver.MessagesShown());
                AssertInitialState(driver);
            }
        }

        [Fact]
        public void ConnectToAnotherModelIsRefused()
        {
            using (var box = new Box("--model XYZ"))
            using (var driver = new FormDriver())
            {
                driver.Connect(box);
                Assert.Equal(new[] { "The Model can not be identified!" }, driver.MessagesShown());
                AssertInitialState(driver);
            }
        }

        [Fact]
        public void ConnectToABoxThatIsSilentAfterAnFBCIsRefused()
        {
            using (var fbc = new Box())
            using (var driver = new FormDriver())
            {
                // A successful connect and disconnect come first. The silent box then takes the
                // same fixed port, so the refusal shows that the earlier identification does not
                // carry over.
                driver.Connect(fbc);
                driver.Click("ConnectBtn");
                // The first process must end before the silent one starts, because both use the
                // same port.
                fbc.Dispose();
                using (var silent = new Box("--silent"))
                {
                    driver.Connect(silent);
                    Assert.Equal(new[] { "The Model can not be identified!" }, driver.MessagesShown());
                    AssertInitialState(driver);
                }
            }
        }

        [Fact]
        public void ConnectToAPortThatIsGoneShowsTheErrorAndStaysDisconnected()
        {
            using (var box = new Box())
            using (var driver = new FormDriver())
            {
                // The port is selected while the box runs and is removed before the click, so
                // opening it fails.
                driver.Get<ComboBox>("ComPortCbx").SelectedItem = box.Port;
                box.Dispose();
                driver.Click("ConnectBtn");
                AssertInitialState(driver);
                // The status box holds the exception message with a leading space, so Trim lets it
                // match the logged entry.
                Assert.Contains("| Error at: ConnectBtn press error, error message: System.IO.IOException: " + driver.Status.Trim(), FormDriver.Log());
            }
        }

        [Fact]
        public void ConnectToABoxInAnalogModeWarnsAndReturnsToTheInitialState()
        {
            using (var box = new Box("--mode AnalogMode"))
            using (var driver = new FormDriver())
            {
                driver.Connect(box);
                // The warning arrives after the click returns, so the test pumps messages until
                // one box is recorded and the button reads Connect again.
                Assert.True(FormDriver.WaitFor(() => driver.MessagesShown().Length == 1 && driver.Get<Button>("ConnectBtn").Text == "Connect"));
                Assert.StartsWith("The LorviNo is not Serial Mode!", driver.MessagesShown()[0]);
                AssertInitialState(driver);
                Assert.Equal("", driver.Status);
            }
        }
    }
}
