// Stand-in for the BepInEx 5 loader (it can't be had here): plug-in base class and config file.
using BepInEx.Configuration;
using IniParser;
using IniParser.Model;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace BepInEx {
    public class BepInPlugin : Attribute {
        public string GUID { get; }

        public BepInPlugin(string GUID, string Name, string Version) { this.GUID = GUID; }
    }

    public class PluginInfo {
        public BepInPlugin Metadata { get; init; }
    }

    public abstract class BaseUnityPlugin {
        public PluginInfo Info { get; }
        public ConfigFile Config { get; }

        protected BaseUnityPlugin() {
            Info = new PluginInfo { Metadata = GetType().GetCustomAttribute<BepInPlugin>() };
            // The path here is relative to the current directory. BepInEx puts it under the config
            // folder of its own root inside the game folder.
            Config = new ConfigFile(Path.Combine("BepInEx", "config", Info.Metadata.GUID + ".cfg"));
        }
    }
}

namespace BepInEx.Configuration {
    public class ConfigFile {
        private readonly FileIniDataParser parser = new FileIniDataParser();
        private readonly IniData data;
        public string ConfigFilePath { get; }

        public ConfigFile(string path) {
            ConfigFilePath = Path.GetFullPath(path);
            data = File.Exists(ConfigFilePath) ? parser.ReadFile(ConfigFilePath) : new IniData();
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) {
            data.Sections.AddSection(section);
            string text = data[section][key];
            data[section].AddKey(key);
            data[section].GetKeyData(key).Comments = new List<string> { description };
            ConfigEntry<T> entry = new ConfigEntry<T>(value => {
                data[section][key] = Convert.ToString(value, CultureInfo.InvariantCulture);
                Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath));
                parser.WriteFile(ConfigFilePath, data);
            });
            entry.Value = text == null ? defaultValue : (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
            return entry;
        }
    }

    public class ConfigEntry<T>(Action<T> save) {
        private T value;

        public T Value {
            get => value;
            // Every set saves the whole file here. In BepInEx the setter also clamps to the
            // entry's acceptable values and raises SettingChanged, and this stub does neither.
            set { this.value = value; save(value); }
        }
    }
}
