// Stand-in for the device's preference store behind Plugin.Settings: one value per key, in memory.
using System;
using System.Collections.Concurrent;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public class MemorySettings : ISettings
    {
        private readonly ConcurrentDictionary<string, object> _values = new ConcurrentDictionary<string, object>();

        public string GetValueOrDefault(string key, string defaultValue) => Get(key, defaultValue);
        public int GetValueOrDefault(string key, int defaultValue) => Get(key, defaultValue);
        public bool GetValueOrDefault(string key, bool defaultValue) => Get(key, defaultValue);
        public DateTime GetValueOrDefault(string key, DateTime defaultValue) => Get(key, defaultValue);

        public bool AddOrUpdateValue(string key, string value) => Set(key, value);
        public bool AddOrUpdateValue(string key, int value) => Set(key, value);
        public bool AddOrUpdateValue(string key, bool value) => Set(key, value);
        public bool AddOrUpdateValue(string key, DateTime value) => Set(key, value);

        private T Get<T>(string key, T defaultValue) => _values.TryGetValue(key, out var value) ? (T)value : defaultValue;

        private bool Set<T>(string key, T value)
        {
            _values[key] = value;
            return true;
        }
    }
}
