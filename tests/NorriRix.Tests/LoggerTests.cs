/*
 * Checks the static logger against a fresh temporary folder per test: the constructor turns
 * logging on with daily naming off and aims the log file into the folder, and Dispose turns it
 * off, restores Debug mode and deletes the folder. These settings are static, so the tests rely on
 * the assembly-wide switch that runs tests one at a time.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace NorriRix.Tests
{
    public class LoggerTests : IDisposable
    {
        /// <summary>
        /// A random name per test instance, so each test starts with no log file.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public LoggerTests()
        {
            Directory.CreateDirectory(folder);
            torleviaLogger.Enabled = true;
            torleviaLogger.IsDailyAutoFile = false;
            torleviaLogger.ImplicitLogFileName = Path.Combine(folder, "log.txt");
        }

        public void Dispose()
        {
            torleviaLogger.Enabled = false;
            torleviaLogger.Mode = LoggerModes.Debug;
            Directory.Delete(folder, true);
        }

        string[] Lines()
        {
            return File.ReadAllLines(torleviaLogger.ImplicitLogFileName);
        }

        void LogAllThree()
        {
            // GetCurrentMethod here names LogAllThree, which the Debug test expects in the method
            // column.
            using (ScopeLogger logger = new ScopeLogger(this, MethodBase.GetCurrentMethod()))
            {
                logger.LogErr("an error");
                logger.LogWarn("a warning");
                logger.LogInfo("some information");
                logger.ExitMethod("42");
                logger.LogUnknownErr("lost", "at somewhere");
                logger.ExitMethodAfterException(new InvalidOperationException("failed"));
            }
        }

        [Fact]
        public void DebugModeWritesEveryTypeWithClassMethodAndMessage()
        {
            torleviaLogger.Mode = LoggerModes.Debug;
            LogAllThree();

            string[] lines = Lines();
            Assert.Equal(8, lines.Length);
            Assert.Contains(" | Error | LoggerTests | LogAllThree | an error", lines[1]);
            Assert.Contains(" | Warning | LoggerTests | LogAllThree | a warning", lines[2]);
            Assert.Contains(" | Information | LoggerTests | LogAllThree | some information", lines[3]);
            Assert.EndsWith("Exit. Return value: '42'", lines[4]);
            Assert.EndsWith("Unknown Error: lost - at somewhere", lines[5]);
            Assert.Contains("Exit. Exception: System.InvalidOperationException: failed", lines[6]);
        }

        [Fact]
        public void ReleaseModeWritesErrorsOnly()
        {
            torleviaLogger.Mode = LoggerModes.Release;
            LogAllThree();

            string[] lines = Lines();
            // In Release mode only two of the eight lines remain, both of Error type.
            Assert.Equal(2, lines.Length);
            Assert.All(lines, line => Assert.Contains(" | Error | ", line));
        }

        [Fact]
        public void DailyFileIsNamedAfterTheDateUnderTheLogPath()
        {
            torleviaLogger.IsDailyAutoFile = true;
            torleviaLogger.LogPath = folder;
            torleviaLogger.LogErr(GetType(), MethodBase.GetCurrentMethod(), "daily");

            // The short date follows the current culture; slashes become dashes so the name is a
            // valid file name.
            string name = "LogFile" + DateTime.Now.ToString("d").Replace("/", "-") + ".txt";
            Assert.Contains("daily", File.ReadAllText(Path.Combine(folder, name)));
        }

        [Fact]
        public void DisabledLoggerWritesNothing()
        {
            // Turned off after the constructor set the file name, so the file must never be
            // created.
            torleviaLogger.Enabled = false;
            torleviaLogger.LogErr(GetType(), MethodBase.GetCurrentMethod(), "lost");

            Assert.False(File.Exists(torleviaLogger.ImplicitLogFileName));
        }

        [Fact]
        public void RaiseThrowsRvExceptionWithTheBareTextAndTheFormattedContext()
        {
            // Taken outside the lambda so it names the test method, not the lambda.
            MethodBase method = MethodBase.GetCurrentMethod();
            RvException ex = Assert.Throws<RvException>(() => torleviaLogger.LogWarn(GetType(), method, "bad state", true, "prop"));

            Assert.Equal("bad state", ex.Message);
            // The inner message uses the full type name and the word Error even for a warning, and
            // the text is still logged before the throw.
            Assert.Equal("NorriRix.Tests.LoggerTests Error - RaiseThrowsRvExceptionWithTheBareTextAndTheFormattedContext: bad state", ex.InnerMessage);
            Assert.Equal("prop", ex.DBMediatorEntityProperty);
            Assert.Contains("bad state", File.ReadAllText(torleviaLogger.ImplicitLogFileName));
        }
    }
}
