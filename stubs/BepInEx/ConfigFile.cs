// Stand-in for the mod loader's settings file. A value saved in the file wins over an entry's
// default when it is bound, and the file is written anew with every bound entry whenever one is
// bound or changed.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly OrderedDictionary<(string, string), ConfigEntryBase> _entries = new OrderedDictionary<(string, string), ConfigEntryBase>();
        /// <summary>
        /// Saved values that are never bound are lost at the next save here, whereas BepInEx writes
        /// such orphaned entries back.
        /// </summary>
        private readonly Dictionary<(string, string), string> _saved = new Dictionary<(string, string), string>();

        public ConfigFile(string configPath)
        {
            ConfigFilePath = configPath;
            if (!File.Exists(configPath)) { return; }
            string section = "";
            foreach (string raw in File.ReadAllLines(configPath))
            {
                string line = raw.Trim();
                if (line.StartsWith('[') && line.EndsWith(']'))
                {
                    section = line[1..^1];
                }
                else if (!line.StartsWith('#') && line.Contains('='))
                {
                    int split = line.IndexOf('=');
                    _saved[(section, line[..split].Trim())] = line[(split + 1)..].Trim();
                }
            }
        }

        public string ConfigFilePath { get; }

        /// <summary>
        /// Binding the same section and key again returns the entry bound first.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            if (_entries.TryGetValue((section, key), out ConfigEntryBase bound)) { return (ConfigEntry<T>)bound; }
            ConfigEntry<T> entry = new ConfigEntry<T>(section, key, defaultValue, configDescription);
            if (_saved.TryGetValue((section, key), out string text)) { entry.SetSerializedValue(text); }
            entry.SettingChanged += (_, _) => Save();
            _entries.Add((section, key), entry);
            Save();
            return entry;
        }

        private void Save()
        {
            StringBuilder text = new StringBuilder();
            string section = null;
            foreach (ConfigEntryBase entry in _entries.Values)
            {
                if (entry.Section != section)
                {
                    section = entry.Section;
                    text.AppendLine($"[{section}]").AppendLine();
                }
                // Only the description and default are written here; BepInEx also writes the
                // setting type and any acceptable value range.
                text.AppendLine($"## {entry.Description.Description}");
                text.AppendLine($"# Default value: {entry.GetSerializedDefault()}");
                text.AppendLine($"{entry.Key} = {entry.GetSerializedValue()}").AppendLine();
            }
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath));
            File.WriteAllText(ConfigFilePath, text.ToString());
        }
    }
}
