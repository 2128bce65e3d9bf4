using System;
using System.Globalization;
using System.IO;
using Plugin.Extension;
using Serilog;
using Serilog.Events;
using Xunit;

namespace Plugin.Extension.Tests
{
    // Reads what reached the stand-in host log on the console, so all tests stay in this one class.
    public class IikoSinkTests
    {
        private static string Log(IFormatProvider formatProvider, Action<ILogger> write)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            using (var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink(formatProvider).CreateLogger())
            {
                write(logger);
            }
            return output.ToString();
        }

        [Fact]
        public void RendersWithTheFormatProviderOrTheCurrentCulture()
        {
            Assert.Equal("INFO: 1,5" + Environment.NewLine, Log(new CultureInfo("de-DE"), l => l.Information("{Value}", 1.5)));

            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            Assert.Equal("INFO: 2,5" + Environment.NewLine, Log(null, l => l.Information("{Value}", 2.5)));
            CultureInfo.CurrentCulture = culture;
        }

        [Fact]
        public void LevelPicksTheHostMethod()
        {
            var exception = new InvalidOperationException("boom");
            Assert.Equal("ERROR: failed" + Environment.NewLine + exception + Environment.NewLine, Log(null, l => l.Error(exception, "failed")));
            Assert.Equal("ERROR: failed" + Environment.NewLine, Log(null, l => l.Error("failed")));
            Assert.Equal("INFO: done" + Environment.NewLine, Log(null, l => l.Information("done")));
            foreach (var level in new[] { LogEventLevel.Verbose, LogEventLevel.Debug, LogEventLevel.Warning, LogEventLevel.Fatal })
            {
                Assert.Equal("WARN: note" + Environment.NewLine, Log(null, l => l.Write(level, "note")));
            }
        }

        [Fact]
        public void ConstsReachTheLogAndPlaceholdersStay()
        {
            Assert.Equal("INFO: Plugin.EvbeNor 3.2.0" + Environment.NewLine, Log(null, l => l.Information("{Name:l} {Version:l}", Consts.PluginName, Consts.ReleaseVersion)));
            Assert.Equal("<IIKO_USER_PIN>", Consts.IikoUserPin);
            Assert.Contains("<SENTRY_KEY>", Consts.SentryDsn);
        }
    }
}
