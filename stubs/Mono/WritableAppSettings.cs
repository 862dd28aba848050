// Stand-in for the .NET Framework's in-memory appSettings: there, ConfigurationManager.AppSettings is one writable
// collection, and Program.Main writes the -simulation, -batchanalysis and lab-settings switches into it. Mono returns
// a new read-only copy on every read. Install() puts a configuration system in front of Mono's that keeps one
// writable copy of appSettings and hands every other section on unchanged.
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Internal;
using System.Reflection;

namespace ZenraBex
{
    internal class WritableAppSettings : IInternalConfigSystem
    {
        private readonly IInternalConfigSystem inner;
        private NameValueCollection appSettings;

        private WritableAppSettings(IInternalConfigSystem inner) { this.inner = inner; }

        public static void Install()
        {
            FieldInfo field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            if (ConfigurationManager.AppSettings.IsReadOnlyCopy() && field != null && !(field.GetValue(null) is WritableAppSettings))
                field.SetValue(null, new WritableAppSettings((IInternalConfigSystem)field.GetValue(null)));
        }

        public object GetSection(string configKey)
        {
            if (configKey != "appSettings") return inner.GetSection(configKey);
            return appSettings ?? (appSettings = new NameValueCollection((NameValueCollection)inner.GetSection(configKey)));
        }

        public void RefreshConfig(string sectionName)
        {
            if (sectionName == "appSettings") appSettings = null;
            inner.RefreshConfig(sectionName);
        }

        public bool SupportsUserConfig => inner.SupportsUserConfig;
    }

    internal static class NameValueCollectionExtensions
    {
        // True where each read of AppSettings gives a fresh copy (Mono), false where it is one shared collection.
        public static bool IsReadOnlyCopy(this NameValueCollection settings) => !ReferenceEquals(settings, ConfigurationManager.AppSettings);
    }
}
