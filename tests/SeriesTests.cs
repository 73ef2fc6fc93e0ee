/*
 * Runs flat series through the form against a box process and checks the frames sent, the saved
 * settings, the status text and the log. It also checks that a delay typed into the field is
 * clamped to exposition minus flash, and how a series with zero flats or inconsistent times ends.
 * Set assigns values through Value directly, while TypeInto goes through the edit path a user
 * takes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LorviNo.Tests
{
    public class SeriesTests
    {
        /// <summary>
        /// Assigns through Value, which skips the typed-edit check that TypeInto exercises.
        /// </summary>
        static void Set(FormDriver driver, int exposition, int delay, int flash, int pause, int flats, int brightness, bool mirrorLockup)
        {
            driver.Get<NumericUpDown>("ExpositionTimeNUD").Value = exposition;
            driver.Get<NumericUpDown>("FlashTimeNUD").Value = flash;
            driver.Get<NumericUpDown>("DelayTimeNUD").Value = delay;
            driver.Get<NumericUpDown>("PauseTimeNUD").Value = pause;
            driver.Get<NumericUpDown>("FlatNumberNUD").Value = flats;
            driver.Get<NumericUpDown>("BrightnessNUD").Value = brightness;
            driver.Get<CheckBox>("MirrorLockupChkB").Checked = mirrorLockup;
        }

        static void AssertReadyForAnotherSeries(FormDriver driver)
        {
            Assert.Equal("Start", driver.Get<Button>("StartBtn").Text);
            Assert.True(driver.Get<Button>("StartBtn").Enabled);
            Assert.True(driver.Get<Button>("ConnectBtn").Enabled);
        }

        [Fact]
        public void SeriesSendsEveryFlatSavesTheSettingsAndCompletes()
        {
            using (var box = new Box())
            using (var driver = new FormDriver())
            {
                // These saved values differ from every value Set uses, so the check on Data.txt
                // shows they were overwritten.
                File.WriteAllLines(Path.Combine(FormDriver.SettingsFolder, "Data.txt"), new[] { "10000", "30", "1000", "1000", "20", "100", "Unchecked" });
                driver.Connect(box);
                Set(driver, 500, 50, 100, 100, 2, 40, true);
                driver.Click("StartBtn");
                Assert.True(FormDriver.WaitFor(() => driver.Status == " Process has been completed!", 15000));
                AssertReadyForAnotherSeries(driver);
                // Brightness is sent once. With mirror lockup checked, each flat gets an extra "E
                // 300" before its "E 500" exposure, followed by "F 100", so two flats give six
                // frames after "B 40".
                Assert.Equal(new[] { "I", "V", "P", "B 40", "E 300", "E 500", "F 100", "E 300", "E 500", "F 100" }, box.Frames());
                Assert.Equal(new[] { "500", "50", "100", "100", "2", "40", "Checked" }, File.ReadAllLines(Path.Combine(FormDriver.SettingsFolder, "Data.txt")));
                // The box's debug lines can reach the log after the completion status, so the test
                // waits for the last one.
                Assert.True(FormDriver.WaitFor(() => FormDriver.Log().Contains("| Debug message from FBC: D Flash of 100 ms at 40% done")));
                Assert.Contains("| Debug message from FBC: D Brightness set to 40%", FormDriver.Log());
                Assert.Contains("| Debug message from FBC: D Exposure of 500 ms done", FormDriver.Log());
            }
        }

        [Fact]
        public void StopEndsTheSeriesAfterItsCurrentFlat()
        {
            using (var box = new Box())
            using (var driver = new FormDriver())
            {
                driver.Connect(box);
                Set(driver, 500, 50, 100, 100, 3, 40, false);
                driver.Click("StartBtn");
                // Stop is pressed once the first exposure reaches the box, while flat one of three
                // is in progress.
                Assert.True(FormDriver.WaitFor(() => box.Frames().Contains("E 500")));
                driver.Click("StartBtn");
                Assert.True(FormDriver.WaitFor(() => !driver.Get<BackgroundWorker>("backgroundWorker1").IsBusy));
                // Pumps messages for another 500 ms so late frames and status updates arrive
                // before the checks.
                FormDriver.WaitFor(() => false, 500);
                Assert.Equal(" Process has been stopped!", driver.Status);
                AssertReadyForAnotherSeries(driver);
                // Exactly one flash means the current flat finished and no further flat started.
                Assert.Single(box.Frames(), "F 100");
            }
        }

        /// <summary>Types the text into the field and ends the edit, as a user does.</summary>
        static void TypeInto(NumericUpDown field, string text)
        {
            field.Focus();
            field.Text = text;
            // Commits the typed text to Value, as leaving the field does.
            typeof(NumericUpDown).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, null);
        }

        [Fact]
        public void DelayPlusFlashMayNotExceedExposition()
        {
            using (var driver = new FormDriver())
            {
                var delay = driver.Get<NumericUpDown>("DelayTimeNUD");
                Set(driver, 1000, 0, 200, 0, 0, 0, false);
                // With exposition 1000 and flash 200, the largest allowed delay is 800, so 900 is
                // clamped to 800 with one warning.
                TypeInto(delay, "900");
                Assert.Equal(800m, delay.Value);
                Assert.Equal("800", delay.Text);
                Assert.Equal(new[] { "The Delay not more than (Exposition - Flash)!" }, driver.MessagesShown());
                delay.Value = 0;
                // Exactly 800 is accepted without a new warning, so the limit is inclusive.
                TypeInto(delay, "800");
                Assert.Equal(800m, delay.Value);
                Assert.Single(driver.MessagesShown());
            }
        }

        [Fact]
        public void StartWithNoFlatsShowsTheErrorAndSendsNoExposure()
        {
            using (var box = new Box())
            using (var driver = new FormDriver())
            {
                driver.Connect(box);
                Set(driver, 500, 0, 100, 0, 0, 40, false);
                driver.Click("StartBtn");
                // Zero flats shows the DivideByZeroException message, sends no exposure and leaves
                // progress at 0.
                Assert.Equal(new[] { new DivideByZeroException().Message }, driver.MessagesShown());
                Assert.DoesNotContain(box.Frames(), frame => frame.StartsWith("E"));
                AssertReadyForAnotherSeries(driver);
                Assert.Equal(0, driver.Get<ProgressBar>("progress").Value);
            }
        }

        [Fact]
        public void ASeriesThatFailsEndsFailedAndLogsTheError()
        {
            using (var box = new Box())
            using (var driver = new FormDriver())
            {
                driver.Connect(box);
                Set(driver, 1000, 500, 200, 0, 1, 40, false);
                // Setting Value skips the delay check, which leaves delay plus flash at 500 + 200
                // = 700, above the exposition of 300.
                driver.Get<NumericUpDown>("ExpositionTimeNUD").Value = 300;
                driver.Click("StartBtn");
                Assert.True(FormDriver.WaitFor(() => driver.Status == " Process has failed!"));
                AssertReadyForAnotherSeries(driver);
                Assert.Contains("| Error at: Flat series, error message: System.ArgumentOutOfRangeException", FormDriver.Log());
            }
        }
    }
}
