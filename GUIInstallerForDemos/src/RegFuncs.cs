/*
 * Makes sure a registry value named by the "registryFinishValue" setting exists. The setting holds
 * a full path such as HKEY_CURRENT_USER\Software\Demo\Finished. The last segment is the value
 * name, the first is the hive, and the middle is the subkey. The key is created when missing, and
 * the value is set to "default" only when absent.
 */
using System;

using System.Configuration;
using Microsoft.Win32;


namespace GUIInstallerForDemos
{
    internal class RegFuncs
    {
        public static string[] GetRegPathAndKeyFromString()
        {
            try
            {
                var fullKey = ConfigurationManager.AppSettings["registryFinishValue"];
                var result = new String[2];
                // For the example above, this gives "HKEY_CURRENT_USER\Software\Demo" and
                // "Finished".
                result[0] = fullKey.Substring(0, fullKey.LastIndexOf('\\'));

                result[1] = fullKey.Substring(fullKey.LastIndexOf('\\')+1);

                return result;
            }
            catch (Exception)
            {
                // A missing setting or one without a backslash gives two nulls, which the caller
                // detects through element 0.
                return  new String[2];
            }
        }

        public static RegistryKey GetBaseKeyFromString(String fullKey)
        {
            try
            {
                // The hive name is the text before the first backslash; unrecognised names fall
                // back to LocalMachine.
                String baseName = fullKey.Substring(0, fullKey.IndexOf('\\'));

                switch (baseName)
                {
                    case "HKEY_CURRENT_USER":
                        return Registry.CurrentUser;
                    case "HKEY_LOCAL_MACHINE":
                        return Registry.LocalMachine;
                    case "HKEY_CLASSES_ROOT":
                        return Registry.ClassesRoot;
                    case "HKEY_USERS":
                        return Registry.Users;
                    case "HKEY_CURRENT_CONFIG":
                        return Registry.CurrentConfig;
                    default:
                        return Registry.LocalMachine;
                }
            }
            catch (Exception)
            { 
                // A path without any backslash ends up here.
                return null;
            }
        }

        public static void CreateRegistryKeyToMonitor()
        {
            var pathAndKey = GetRegPathAndKeyFromString();
            if (pathAndKey.Length == 0 || pathAndKey[0] == null)
                return;

            var reg = GetBaseKeyFromString(pathAndKey[0]);
            // Opens or creates the path after the hive, e.g. "Software\Demo".
            reg = reg.CreateSubKey(pathAndKey[0].Substring(pathAndKey[0].IndexOf('\\')+1));

            // The "noValue" default marks an absent value, so an existing value is left unchanged.
            var regVal = reg.GetValue(pathAndKey[1], "noValue");
            if (regVal.ToString() == "noValue")
            {
                reg.SetValue(pathAndKey[1],"default");
            }
            
            reg.Close();
        }
    }
}
