// Plain stand-in for BepInEx 5, the mod loader: plugin metadata, paths, logging, and a config file that really reads and writes the cfg.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using BepInEx.Configuration;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
        }

        public string GUID { get; }
        public string Name { get; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            BepInPlugin metadata = GetType().GetCustomAttribute<BepInPlugin>()!;
            Config = new(Path.Combine(Paths.ConfigPath, metadata.GUID + ".cfg"));
        }

        public ConfigFile Config { get; }
    }

    public static class Paths
    {
        /// <summary>
        /// The game folder; the host sets it before it loads a plugin.
        /// </summary>
        public static string GameRootPath { get; set; } = Directory.GetCurrentDirectory();

        public static string BepInExRootPath => Path.Combine(GameRootPath, "BepInEx");

        public static string ConfigPath => Path.Combine(BepInExRootPath, "config");
    }

    public static class ThreadingHelper
    {
        /// <summary>
        /// Unity's main thread is whichever thread calls, so every call runs at once on it.
        /// </summary>
        public static ISynchronizeInvoke SynchronizingObject { get; } = new MainThread();

        private class MainThread : ISynchronizeInvoke
        {
            public bool InvokeRequired => false;

            public IAsyncResult BeginInvoke(Delegate method, object?[]? args) => Task.FromResult(Invoke(method, args));

            public object? EndInvoke(IAsyncResult result) => ((Task<object?>)result).Result;

            public object? Invoke(Delegate method, object?[]? args) => method.DynamicInvoke(args);
        }
    }
}

namespace BepInEx.Logging
{
    public static class Logger
    {
        public static ManualLogSource CreateLogSource(string sourceName) => new(sourceName);
    }

    public class ManualLogSource
    {
        private readonly string _sourceName;

        public ManualLogSource(string sourceName)
        {
            _sourceName = sourceName;
        }

        public void LogDebug(object data) => Log("Debug", data);
        public void LogInfo(object data) => Log("Info", data);
        public void LogWarning(object data) => Log("Warning", data);
        public void LogError(object data) => Log("Error", data);

        private void Log(string level, object data) => Console.WriteLine($"[{level,-7}:{_sourceName,10}] {data}");
    }
}

namespace BepInEx.Configuration
{
    public class ConfigDescription
    {
        public ConfigDescription(string description, AcceptableValueBase? acceptableValues = null, params object[] tags)
        {
            Description = description;
            AcceptableValues = acceptableValues;
            Tags = tags;
        }

        public string Description { get; }
        public AcceptableValueBase? AcceptableValues { get; }
        public object[] Tags { get; }
    }

    /// <summary>
    /// Only passed on: nothing here narrows a value to a range.
    /// </summary>
    public abstract class AcceptableValueBase
    {
    }

    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(string section, string key, object defaultValue, ConfigDescription description)
        {
            Section = section;
            Key = key;
            DefaultValue = defaultValue;
            Description = description;
        }

        internal string Section { get; }
        internal string Key { get; }
        internal object DefaultValue { get; }
        internal ConfigDescription Description { get; }
        internal abstract object BoxedValue { get; set; }

        /// <summary>
        /// Enums are stored by member name, other values in the invariant culture.
        /// </summary>
        internal static string Serialize(object value) => Convert.ToString(value, CultureInfo.InvariantCulture)!;

        /// <summary>
        /// Throws on a text that is no value of the entry's type.
        /// </summary>
        internal object Deserialize(string text)
        {
            Type type = DefaultValue.GetType();
            return type.IsEnum ? Enum.Parse(type, text, true) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T _value;

        internal ConfigEntry(string section, string key, T defaultValue, ConfigDescription description)
            : base(section, key, defaultValue!, description)
        {
            _value = defaultValue;
        }

        public event EventHandler? SettingChanged;

        public T Value
        {
            get => _value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value)) return;
                _value = value;
                SettingChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override object BoxedValue
        {
            get => Value!;
            set => Value = (T)value;
        }
    }

    public class ConfigFile
    {
        private readonly string _configFilePath;
        private readonly Dictionary<(string Section, string Key), ConfigEntryBase> _entries = new();
        /// <summary>
        /// Values read from the file that no entry is bound to yet.
        /// </summary>
        private readonly Dictionary<(string Section, string Key), string> _orphanedEntries = new();

        public ConfigFile(string configPath)
        {
            _configFilePath = configPath;
            // A file that does not parse leaves every entry at its default, as BepInEx does.
            try
            {
                if (File.Exists(configPath)) Reload();
            }
            catch (FormatException)
            {
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription? configDescription = null)
        {
            ConfigEntry<T> entry = new(section, key, defaultValue, configDescription ?? new(""));
            // A stored text that is no value of T leaves the default, as BepInEx does.
            try
            {
                if (_orphanedEntries.Remove((section, key), out string? stored)) entry.BoxedValue = entry.Deserialize(stored);
            }
            catch (SystemException)
            {
            }
            _entries[(section, key)] = entry;
            Save();
            return entry;
        }

        /// <summary>
        /// Rereads the file and sets every bound entry found there, raising SettingChanged for each
        /// value that differs. Nothing is set unless every line and value parses.
        /// </summary>
        public void Reload()
        {
            Dictionary<(string Section, string Key), string> stored = new();
            string section = "";
            foreach (string rawLine in File.ReadAllLines(_configFilePath))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith('#')) continue;
                if (line.StartsWith('[') && line.EndsWith(']'))
                {
                    section = line[1..^1];
                    continue;
                }
                string[] keyAndValue = line.Split('=', 2);
                if (keyAndValue.Length != 2) throw new FormatException($"Cannot parse the line '{rawLine}'");
                stored[(section, keyAndValue[0].Trim())] = keyAndValue[1].Trim();
            }
            List<(ConfigEntryBase Entry, object Value)> values = new();
            foreach (((string, string) id, string text) in stored)
            {
                if (_entries.TryGetValue(id, out ConfigEntryBase? entry)) values.Add((entry, entry.Deserialize(text)));
                else _orphanedEntries[id] = text;
            }
            foreach ((ConfigEntryBase entry, object value) in values) entry.BoxedValue = value;
        }

        /// <summary>
        /// Writes every bound entry, and the values read from the file that nothing bound.
        /// </summary>
        public void Save()
        {
            StringBuilder text = new();
            foreach (string section in _entries.Keys.Concat(_orphanedEntries.Keys).Select(id => id.Section).Distinct().Order())
            {
                text.AppendLine($"[{section}]").AppendLine();
                foreach (ConfigEntryBase entry in _entries.Values.Where(entry => entry.Section == section))
                {
                    text.AppendLine($"## {entry.Description.Description}")
                        .AppendLine($"# Setting type: {entry.DefaultValue.GetType().Name}")
                        .AppendLine($"# Default value: {ConfigEntryBase.Serialize(entry.DefaultValue)}")
                        .AppendLine($"{entry.Key} = {ConfigEntryBase.Serialize(entry.BoxedValue)}").AppendLine();
                }
                foreach (((string, string Key) id, string value) in _orphanedEntries.Where(orphan => orphan.Key.Section == section))
                {
                    text.AppendLine($"{id.Key} = {value}").AppendLine();
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_configFilePath)!);
            File.WriteAllText(_configFilePath, text.ToString());
        }
    }
}
