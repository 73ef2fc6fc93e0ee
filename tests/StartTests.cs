/*
 * Checks what a freshly opened form shows: its title, its icon and a single new log whose first
 * three entries and line format are fixed.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace LorviNo.Tests
{
    public class StartTests
    {
        [Fact]
        public void FormOpensWithTitleIconAndANewLog()
        {
            using (var driver = new FormDriver())
            {
                Assert.Equal("LorviNo PC Controll v0.1.0.5", driver.Form.Text);
                Assert.NotNull(driver.Form.Icon);
                Assert.Matches(@"/LorviNoForm_\d{6}_\d{6}\.log$", Directory.GetFiles(FormDriver.SettingsFolder, "LorviNoForm_*.log").Single());
                string[] lines = FormDriver.Log().TrimEnd('\n').Split('\n');
                // Each line begins with " > ", a 23-character timestamp and " | ", which is 29
                // characters, so Substring(29) leaves only the entry text.
                Assert.Equal(new[] { "Logging enabled.", "FBC version: 0.1.0.5", "Program starting." }, lines.Take(3).Select(line => line.Substring(29)));
                Assert.All(lines, line => Assert.Matches(@"^ > \d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} \| ", line));
            }
        }
    }
}
