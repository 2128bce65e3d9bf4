/*
 * Extends Serilog's sink configuration so `WriteTo.IikoSink()` registers a new IikoSink, which
 * forwards events to the iiko front log.
 */
using System;
using Plugin.Extension.LogEventSinks;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Plugin.Extension
{
    public static class LoggerSinkConfigurationExtensions
    {
        public static LoggerConfiguration IikoSink(
            this LoggerSinkConfiguration loggerConfiguration,
            IFormatProvider formatProvider = null)
        {
            // A null provider passes through unchanged, and the sink then renders with the current
            // culture.
            return loggerConfiguration.Sink(new IikoSink(formatProvider));
        }
    }
}
