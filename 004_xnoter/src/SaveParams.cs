using System.Configuration;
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
                switch (config.AppSettings.Settings[key] == null)
                {
                    case true:

                        config.AppSettings.Settings.Add(key, value);
                        config.Save();
                        ConfigurationManager.RefreshSection("appSettings");
                        break;
                    case false:
                        // Removing before adding replaces the value; Add on an existing key would
                        // otherwise append to it as a comma-separated list.
                        config.AppSettings.Settings.Remove(key);
                        config.AppSettings.Settings.Add(key, value);
                        config.Save();
                        ConfigurationManager.RefreshSection("appSettings");
                        break;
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
                }
            }
            catch
            {
            }
        }
    }
}
