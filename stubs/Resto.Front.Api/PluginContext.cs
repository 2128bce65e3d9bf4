// Stand-in for the POS host's plugin API, which no registry serves: only the plugin log that
// IikoSink calls. Each entry is written to standard output: level, message, then any exception.
using System;

namespace Resto.Front.Api
{
    public static class PluginContext
    {
        public static PluginLog Log { get; } = new PluginLog();
    }

    public class PluginLog
    {
        public void Info(string message) => Write("INFO", message);

        public void Warn(string message) => Write("WARN", message);

        public void Error(string message) => Write("ERROR", message);

        public void Error(string message, Exception exception) => Write("ERROR", message + Environment.NewLine + exception);

        private static void Write(string level, string text) => Console.WriteLine(level + ": " + text);
    }
}
