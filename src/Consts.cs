/*
 * Holds compile-time constants for the plugin: a license module identifier, host user PIN,
 * error-reporting and log endpoints, and release fields grouped for logging.
 */
namespace Plugin.Extension
{
    public static class Consts
    {
        #region мета информация
        public const int PluginLicenseModuleId = 21016318;
        public const string IikoUserPin = "<IIKO_USER_PIN>";
        public const string SentryDsn = "https://<SENTRY_KEY>@sentry.tracker.example/33"; 
        public const string ElkUrl = "https://crm4rest.elk.tracker.example";
        #endregion

        #region параметры для логов
        /// <summary>
        /// Being const, these values are baked into each caller at compile time, so changes need
        /// callers rebuilt.
        /// </summary>
        public const string ReleaseVersion = "3.2.0";
        public const string ReleaseType = "official";
        public const string ProjectName = "iiko-bit";
        public const string SourceName = "plugin";
        public const string PluginName = "Plugin.EvbeNor";
        #endregion
    }
}
