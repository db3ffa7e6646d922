// Stand-in for Plugin.Settings' CrossSettings: the device's preferences, kept in memory for the
// life of the process.
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new MemorySettings();
    }
}
