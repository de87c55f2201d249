/*
 * Looks up a single appSettings value by key. When the key is absent it throws an exception with a
 * fixed message instead of returning null.
 */
using System;
using System.Configuration;

namespace Mibooks.App
{
    public class CustomConfigurationManager
    {
        public static readonly string CONFIGURATION_KEY_NOT_FOUND = "A configuration was not found for the key";
         
        public static string getSingleAppConfigurationValue(string configurationKey)
        {
            string configurationValue = null;
            string[] allKeys = ConfigurationSettings.AppSettings.AllKeys;
            // Matching uses string.Equals, so it is case-sensitive: a key that differs only in
            // case throws.
            if (Array.Exists<String>(allKeys, delegate(String key) { return key.Equals(configurationKey); }))
            {
                configurationValue = ConfigurationSettings.AppSettings[configurationKey];
            }
            else throw new Exception(CONFIGURATION_KEY_NOT_FOUND);
            return configurationValue;
        }
    }
}
