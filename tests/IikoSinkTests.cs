/*
 * Checks how IikoSink passes Serilog events to the host's plugin log, whose entries appear on the
 * console as "LEVEL: text". AssertLogged captures the console, builds a logger, runs one write and
 * compares the captured text.
 */
using System;
using System.Globalization;
using System.IO;
using Serilog;
using Serilog.Events;
using Xunit;

namespace Plugin.Extension.Tests
{
    // Reads what reached the stand-in host log on the console, so all tests stay in this one class.
    public class IikoSinkTests
    {
        private static void AssertLogged(string expected, IFormatProvider formatProvider, Action<ILogger> write)
        {
            var output = new StringWriter();
            // Redirects console output so the captured text holds only what this logger writes.
            Console.SetOut(output);
            // Verbose minimum lets Verbose and Debug events reach the sink, which Serilog's
            // default Information minimum would drop.
            using (var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink(formatProvider).CreateLogger())
            {
                write(logger);
            }
            // One trailing newline means exactly one host entry was written.
            Assert.Equal(expected + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void RendersWithTheFormatProviderOrTheCurrentCulture()
        {
            // German culture renders 1.5 as "1,5".
            AssertLogged("INFO: 1,5", new CultureInfo("de-DE"), l => l.Information("{Value}", 1.5));
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            // With a null provider, the current culture (French) gives "2,5".
            AssertLogged("INFO: 2,5", null, l => l.Information("{Value}", 2.5));
            CultureInfo.CurrentCulture = culture;
        }

        [Fact]
        public void LevelPicksTheHostMethod()
        {
            var exception = new InvalidOperationException("boom");
            // The exception's text follows the message on a new line.
            AssertLogged("ERROR: failed" + Environment.NewLine + exception, null, l => l.Error(exception, "failed"));
            AssertLogged("ERROR: crashed" + Environment.NewLine + exception, null, l => l.Fatal(exception, "crashed"));
            AssertLogged("ERROR: failed", null, l => l.Error("failed"));
            AssertLogged("INFO: done", null, l => l.Information("done"));
            // Verbose, Debug and Warning all go to Warn.
            foreach (var level in new[] { LogEventLevel.Verbose, LogEventLevel.Debug, LogEventLevel.Warning })
            {
                AssertLogged("WARN: note", null, l => l.Write(level, "note"));
            }
        }

        [Fact]
        public void ConstsReachTheLogAndPlaceholdersStay()
        {
            AssertLogged("INFO: Plugin.EvbeNor 3.2.0", null, l => l.Information("{Name:l} {Version:l}", Consts.PluginName, Consts.ReleaseVersion));
            Assert.Equal("<IIKO_USER_PIN>", Consts.IikoUserPin);
            Assert.Contains("<SENTRY_KEY>", Consts.SentryDsn);
        }
    }
}
