using System;
using Plugin.Extension;
using Serilog;

// Does the host's part: a plugin's Serilog logger with the sink, one event for each way it is routed.
using var logger = new LoggerConfiguration().WriteTo.IikoSink().CreateLogger();
logger.Information("{Name:l} {Version:l} started", Consts.PluginName, Consts.ReleaseVersion);
logger.Warning("Printer is not answering");
logger.Error("Order was not saved");
logger.Error(new InvalidOperationException("Shift is closed"), "Payment failed");
