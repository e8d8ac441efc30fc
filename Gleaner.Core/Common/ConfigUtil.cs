/*
 * Reads appSettings values from the running program's configuration file through one shared
 * reader, created when the class is first used.
 */
using System;
using Gleaner.Configuration;

namespace Gleaner.Common
{
    public class ConfigUtil
    {
        /// <summary>
        /// 程序配置文件的appSettings
        /// </summary>
        private static AppSettingsReader reader = new AppSettingsReader(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

        public static string GetAppSetting(string key)
        {
            // An unknown key throws KeyNotFoundException, as AppSettingsReaderTests shows.
            return reader[key];
        }
    }
}
