using System.Runtime.InteropServices;
using System.Reflection;
using System.Text;

namespace App.Configuration
{
    public static class AppConfiguration
    {
        #region Native methods

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string section
                                                             ,string key
                                                             ,string value
                                                             ,string filepath);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section
                                                        ,string key
                                                        ,string _default
                                                        ,StringBuilder retval
                                                        ,int size
                                                        ,string filepath);
        #endregion

        private static string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;

        /// <summary>
        /// Read a record from a 'section' in a file <br/>
        /// If section is not specified, the name of this assembly will be used as a section
        /// </summary>
        public static string Read(string path, string key, string section = null)
        {
            var retVal = new StringBuilder(255);
            GetPrivateProfileString(section ?? assemblyName, key, "", retVal, 255, path);
            return retVal.ToString();
        }

        /// <summary>
        /// Write a record in a 'section' to a file <br/>
        /// If section is not specified, the name of this assembly will be used as a section
        /// </summary>
        public static void Write(string path, string key, string value, string section = null)
        {
             WritePrivateProfileString(section??assemblyName, key, value, path);
        }
    }
}
