// Stand-in for the maker's LanvoDor.Common.Config: settings from the environment, else the program's appSettings.
using System;
using System.Configuration;

namespace LanvoDor.Common.Config
{
    public static class ConfigManager
    {
        public static string GetValue(string key)
        {
            return Environment.GetEnvironmentVariable(key) ?? ConfigurationManager.AppSettings[key];
        }
    }
}
