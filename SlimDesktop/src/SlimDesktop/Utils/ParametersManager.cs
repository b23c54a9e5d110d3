using System.Configuration;

namespace SlimDesktop.Utils
{
    public static class ParametersManager
    {
        /// <summary>
        /// Gives the appSettings value of that name, or the default where there is none.
        /// </summary>
        public static string GetParameter(string name, string defaultValue)
        {
            return ConfigurationManager.AppSettings[name] ?? defaultValue;
        }
    }
}
