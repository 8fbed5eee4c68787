/*
 * Exposes two user-scoped settings through ApplicationSettingsBase. Each setting is read and
 * written by its key on one shared instance.
 */
namespace RALVIBEX.Bll
{
    /// <summary>
    /// 用户范围的设置：试用开始日期与“还有5天”提示是否已显示
    /// </summary>
    public sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that concurrent requests take a lock on each access.
        /// Changed values persist only when Save is called on it.
        /// </summary>
        private static Settings defaultInstance = (Settings)System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string TrialString
        {
            get { return (string)this["TrialString"]; }
            set { this["TrialString"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FiveTipsString
        {
            // The value is a bool, and the default text "False" converts to false on first read.
            get { return (bool)this["FiveTipsString"]; }
            set { this["FiveTipsString"] = value; }
        }
    }
}
