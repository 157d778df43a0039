using System.Configuration;
using System.Reflection;
using System.Windows.Forms;

namespace xnoter
{
    /// <summary>
    /// Writes and removes appSettings entries in the executable's config file, reloading the
    /// section so ConfigurationManager.AppSettings reflects the change at once.
    /// </summary>
    internal class SaveParams
    {
        /// <summary>
        /// Mono's RefreshSection keeps the configuration it cached, so the saved value would only
        /// show after a restart; dropping the cache makes the next read load the file. On the .NET
        /// Framework there is no such property and this does nothing.
        /// </summary>
        static void DropCachedConfiguration()
        {
            PropertyInfo property = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object system = property == null ? null : property.GetValue(null);
            FieldInfo cached = system == null ? null : system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance);
            if (cached != null)
            {
                cached.SetValue(system, null);
            }
        }

        /// <summary>
        ///     save key key value
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SaveSettings(string key, string value)
        {
            // All failures, such as a read-only config file, are swallowed; callers get no sign
            // that a value was not saved.
            try
            {
                // Open App.Config of executable
                Configuration config =
                    ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
               
                // Add an Application Setting.
                if (config.AppSettings.Settings[key] == null)
                {
                    config.AppSettings.Settings.Add(key, value);
                    config.Save();
                    ConfigurationManager.RefreshSection("appSettings");
                    DropCachedConfiguration();
                }
                else
                {
                    // Removing before adding replaces the value; Add on an existing key would
                    // otherwise append to it as a comma-separated list.
                    config.AppSettings.Settings.Remove(key);
                    config.AppSettings.Settings.Add(key, value);
                    config.Save();
                    ConfigurationManager.RefreshSection("appSettings");
                    DropCachedConfiguration();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///     delete a key
        /// </summary>
        /// <param name="key"></param>
        public void DeleteSetting(string key)
        {
            try
            {
                // Open App.Config of executable
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);

                // Get the AppSettings section.
                if (config.AppSettings.Settings[key] != null)
                {
                    // Saving and refreshing happen only when the key exists, so deleting an absent
                    // key never writes the file.
                    config.AppSettings.Settings.Remove(key);
                    config.Save();
                    ConfigurationManager.RefreshSection("appSettings");
                    DropCachedConfiguration();
                }
            }
            catch
            {
            }
        }
    }
}
