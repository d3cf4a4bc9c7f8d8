// Small working replacement for the ServerSync library: it keeps the synced entries and the lock; the exchange with a server runs over the game's network, which is not rebuilt.
using System;
using System.Collections.Generic;
using BepInEx.Configuration;

namespace ServerSync
{
    public class ConfigSync
    {
        public readonly string Name;
        public string? DisplayName;
        public string? CurrentVersion;
        public string? MinimumRequiredVersion;

        private readonly Dictionary<ConfigEntryBase, object> _syncedEntries = new();
        private Func<bool>? _isLocked;

        public ConfigSync(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Locked while the locking entry's value converts to a non-zero integer.
        /// </summary>
        public bool IsLocked => _isLocked?.Invoke() ?? false;

        /// <summary>
        /// Keeps the entry; registering it again gives the same synced entry.
        /// </summary>
        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry)
        {
            if (!_syncedEntries.TryGetValue(configEntry, out object? synced)) _syncedEntries[configEntry] = synced = new SyncedConfigEntry<T>(configEntry);
            return (SyncedConfigEntry<T>)synced;
        }

        public SyncedConfigEntry<T> AddLockingConfigEntry<T>(ConfigEntry<T> lockingConfig) where T : IConvertible
        {
            _isLocked = () => lockingConfig.Value.ToInt32(null) != 0;
            return AddConfigEntry(lockingConfig);
        }
    }

    public class SyncedConfigEntry<T>
    {
        public readonly ConfigEntry<T> SourceConfig;
        /// <summary>
        /// While true, a connected client takes the server's value.
        /// </summary>
        public bool SynchronizedConfig = true;

        public SyncedConfigEntry(ConfigEntry<T> sourceConfig)
        {
            SourceConfig = sourceConfig;
        }
    }
}
