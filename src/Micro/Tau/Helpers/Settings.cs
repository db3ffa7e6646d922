/*
 * Persists app preferences through the cross-platform settings plugin. Each property reads its key
 * with a fallback default and writes straight back. The file and credential lists are stored as
 * JSON strings, so callers serialize and deserialize them. The other values use the plugin's int,
 * bool, DateTime and string overloads. Nothing is cached, so every get and set goes to the plugin.
 */
using System;
using System.Collections.Generic;
using Micro.Tau.Models;
using Newtonsoft.Json;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace Micro.Tau.Helpers
{
    /// <summary>
    ///     This is the Settings static class that can be used in your Core solution or in any
    ///     of your client applications. All settings are laid out the same exact way with getters
    ///     and setters. 
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Each key and default pair below is read only by its matching property, and renaming a
        /// key orphans any values already saved under the old name.
        /// </summary>
        private const string FileListKey = "filelist";
        /// <summary>
        /// This list is serialized on every FileList read, because the fallback argument is
        /// evaluated eagerly, and it yields the text of an empty JSON array.
        /// </summary>
        private static readonly List<FileItem> FileListDefault = new List<FileItem>();
        private const string OrderByKey = "orderby";
        private static readonly int OrderByDefault = 0;

        private const string HasAdsKey = "hasads";
        private static readonly bool HasAdsDefault = true;
        private const string UnlimitedKey = "unlimited";
        private static readonly bool UnlimitedDefault = false;
        private const string LastConvertedKey = "lastconverted";
        /// <summary>
        /// DateTime.MinValue is the fallback, so any real stored timestamp compares later than the
        /// default.
        /// </summary>
        private static readonly DateTime LastConvertedDefault = DateTime.MinValue;
        private const string CredentialListKey = "credentiallist";
        private static readonly List<Credential> CredentialListDefault = new List<Credential>();

        private const string LastShowRateAppKey = "lastshowrateapp";
        private static readonly DateTime LastShowRateAppDefault = DateTime.MinValue;

        private const string AppOpenCountKey = "appopencount";
        private static readonly int AppOpenCountDefault = 0;

        private const string CanShowRateAppKey = "canshowrateapp";
        private static readonly bool CanShowRateAppDefault = true;

        private const string ServiceUrlKey = "serviceurl";
        private static readonly string ServiceUrlDefault = "https://www.pdfservice.example";

        /// <summary>
        /// This is resolved on every access rather than stored, so each property uses whatever
        /// CrossSettings.Current returns at that moment.
        /// </summary>
        private static ISettings AppSettings => CrossSettings.Current;


        public static string FileList
        {
            get => AppSettings.GetValueOrDefault(FileListKey, JsonConvert.SerializeObject(FileListDefault));
            // The string is stored verbatim, and nothing here checks that it is valid JSON.
            set => AppSettings.AddOrUpdateValue(FileListKey, value);
        }

        public static int OrderBy
        {
            get => AppSettings.GetValueOrDefault(OrderByKey, OrderByDefault);
            set => AppSettings.AddOrUpdateValue(OrderByKey, value);
        }

        public static bool HasAds
        {
            get => AppSettings.GetValueOrDefault(HasAdsKey, HasAdsDefault);
            set => AppSettings.AddOrUpdateValue(HasAdsKey, value);
        }
        public static bool IsUnlimited
        {
            get => AppSettings.GetValueOrDefault(UnlimitedKey, UnlimitedDefault);
            set => AppSettings.AddOrUpdateValue(UnlimitedKey, value);
        }
        public static DateTime LastConverted
        {
            get => AppSettings.GetValueOrDefault(LastConvertedKey, LastConvertedDefault);
            set => AppSettings.AddOrUpdateValue(LastConvertedKey, value);
        }
        public static string Credentials
        {
            get => AppSettings.GetValueOrDefault(CredentialListKey, JsonConvert.SerializeObject(CredentialListDefault));
            // Follows the same JSON-string pattern as FileList, with an empty list as the
            // fallback.
            set => AppSettings.AddOrUpdateValue(CredentialListKey, value);
        }
        public static DateTime LastShowRateApp
        {
            get => AppSettings.GetValueOrDefault(LastShowRateAppKey, LastShowRateAppDefault);
            set => AppSettings.AddOrUpdateValue(LastShowRateAppKey, value);
        }
        public static int AppOpenCount
        {
            get => AppSettings.GetValueOrDefault(AppOpenCountKey, AppOpenCountDefault);
            set => AppSettings.AddOrUpdateValue(AppOpenCountKey, value);
        }
        public static bool CanShowRateApp
        {
            get => AppSettings.GetValueOrDefault(CanShowRateAppKey, CanShowRateAppDefault);
            set => AppSettings.AddOrUpdateValue(CanShowRateAppKey, value);
        }
        /// <summary>
        /// Base address of the PDF web service that MicroService calls.
        /// </summary>
        public static string ServiceUrl
        {
            // The default base address applies until a value is stored. MicroService appends
            // "/Micro/EncryptPdf" directly, so a stored value ending in a slash produces a double
            // slash.
            get => AppSettings.GetValueOrDefault(ServiceUrlKey, ServiceUrlDefault);
            set => AppSettings.AddOrUpdateValue(ServiceUrlKey, value);
        }
    }
}
