using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace com.rational.ag.loader.settings
{
    /// <summary>
    /// The loader's settings, kept as key=value lines in configuration.ini in the current folder.
    /// Keys: clientLanguage, serverAddress.
    /// </summary>
    public static class SettingsContext
    {
        private const String configurationFile = "configuration.ini";

        /// <summary>
        /// The value of the key, or null when the key or the file is missing.
        /// </summary>
        public static String get(String key)
        {
            String value;
            return read(configurationFile).TryGetValue(key, out value) ? value : null;
        }

        public static void set(String key, String value)
        {
            Dictionary<String, String> settings = read(configurationFile);
            settings[key] = value;
            write(settings);
        }

        /// <summary>
        /// Stores the keys of another .ini file: its values replace, other keys stay.
        /// </summary>
        public static void loadConfigurationFile(String path)
        {
            Dictionary<String, String> settings = read(configurationFile);
            foreach (KeyValuePair<String, String> setting in read(path))
            {
                settings[setting.Key] = setting.Value;
            }
            write(settings);
        }

        /// <summary>
        /// Reads key=value lines; [section] and ; comment lines are skipped.
        /// </summary>
        private static Dictionary<String, String> read(String path)
        {
            Dictionary<String, String> settings = new Dictionary<String, String>();
            if (!File.Exists(path))
            {
                return settings;
            }

            foreach (String line in File.ReadAllLines(path))
            {
                String text = line.Trim();
                int separator = text.IndexOf('=');
                if (text.StartsWith("[") || text.StartsWith(";") || separator < 1)
                {
                    continue;
                }
                settings[text.Substring(0, separator).Trim()] = text.Substring(separator + 1).Trim();
            }
            return settings;
        }

        private static void write(Dictionary<String, String> settings)
        {
            File.WriteAllLines(configurationFile, settings.Select(setting => setting.Key + "=" + setting.Value));
        }
    }
}
