using System.Configuration;

namespace SyveZa.ConfigurationServer.Win.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The console's language, zh-CN or en-US; kept per user between starts.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("en-US")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }
    }
}
