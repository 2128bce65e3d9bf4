using System;
using System.Globalization;
using Serilog.Core;
using Serilog.Events;

namespace Plugin.Extension.LogEventSinks
{
    public class IikoSink : ILogEventSink
    {
        private readonly IFormatProvider _formatProvider;

        public IikoSink(IFormatProvider formatProvider)
        {
            this._formatProvider = formatProvider;
        }

        public void Emit(LogEvent logEvent)
        {
            // Rendering happens once per event, before the level is known.
            string message = logEvent.RenderMessage(this._formatProvider ?? CultureInfo.CurrentCulture);

            // Exception-bearing errors (Fatal included) are checked first so the exception reaches
            // the host log; the plain error branch below would drop it.
            if (logEvent.Level >= LogEventLevel.Error && logEvent.Exception != null)
            {
                Resto.Front.Api.PluginContext.Log.Error(message, logEvent.Exception);
                return;
            }

            if (logEvent.Level >= LogEventLevel.Error)
            {
                Resto.Front.Api.PluginContext.Log.Error(message);
                return;
            }

            if (logEvent.Level == LogEventLevel.Information)
            {
                Resto.Front.Api.PluginContext.Log.Info(message);
                return;
            }

            // Anything not Error, Fatal or Information, including Debug and Verbose, is written as
            // a warning.
            Resto.Front.Api.PluginContext.Log.Warn(message);
        }
    }
}
