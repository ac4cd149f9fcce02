/*
 * Checks SettingsContext against configuration.ini in a fresh folder for each test: merging
 * another .ini, getting null for a missing key or file, and rewriting values through set.
 */
using System.IO;
using com.rational.ag.loader.settings;
using Xunit;

namespace com.rational.ag.tests
{
    public class SettingsContextTest : TemporaryFolder
    {
        [Fact]
        public void loadConfigurationFileReplacesItsKeysAndKeepsTheOthers()
        {
            File.WriteAllLines("configuration.ini", new[] { "clientLanguage=de-DE", "serverAddress=http://old.example/" });
            // The section and comment lines must be skipped and the spaces around = trimmed, so
            // only serverAddress is merged.
            File.WriteAllLines("loaded.ini", new[] { "[loader]", "; the update service", "serverAddress = http://127.0.0.1:8090/" });

            SettingsContext.loadConfigurationFile("loaded.ini");

            Assert.Equal("http://127.0.0.1:8090/", SettingsContext.get("serverAddress"));
            Assert.Equal("de-DE", SettingsContext.get("clientLanguage"));
            // Two lines means the merged key replaced its old line rather than being added again.
            Assert.Equal(2, File.ReadAllLines("configuration.ini").Length);
        }

        [Fact]
        public void getGivesNullForAMissingKeyOrFile()
        {
            Assert.Null(SettingsContext.get("serverAddress"));

            File.WriteAllText("configuration.ini", "clientLanguage=en-US\n");
            Assert.Null(SettingsContext.get("serverAddress"));
        }

        [Fact]
        public void setPersistsInConfigurationFile()
        {
            SettingsContext.set("clientLanguage", "fr-FR");
            SettingsContext.set("serverAddress", "http://127.0.0.1:8090/");
            // A second set for clientLanguage is expected to replace its value while keeping it as
            // the first line.
            SettingsContext.set("clientLanguage", "en-US");

            Assert.Equal(new[] { "clientLanguage=en-US", "serverAddress=http://127.0.0.1:8090/" }, File.ReadAllLines("configuration.ini"));
        }
    }
}
