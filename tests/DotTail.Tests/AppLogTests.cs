/*
 * Checks that AppLog writes to a file beside the program only messages at or above its current
 * level, one line each, ending in "] Level - message".
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Evmevan.DotTail.Tests
{
    public class AppLogTests
    {
        [Fact]
        public void WritesLinesAtOrAboveLevelBesideTheProgram()
        {
            string path = Application.StartupPath + "\\DotTailTest.log";
            // Deleting first keeps lines from earlier runs out of the two-line count.
            File.Delete(path);
            AppLog log = new AppLog("DotTailTest.log");

            log.Level = AppLog.Levels.Error;
            log.Info("dropped info");
            log.Error("kept error");
            log.Level = AppLog.Levels.Info;
            log.Debug("dropped debug");
            log.Info("kept info");

            string[] lines = File.ReadAllLines(path);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("] Error - kept error", lines[0]);
            Assert.EndsWith("] Info - kept info", lines[1]);
        }
    }
}
