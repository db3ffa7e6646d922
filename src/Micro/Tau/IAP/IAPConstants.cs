namespace Micro.Tau.IAP
{
    /// <summary>
    /// The product ids the app sells in the store.
    /// </summary>
    public static class IAPConstants
    {
        public const string RemoveAds = "remove_ads";
        public const string UnlimitedConversion = "unlimited_conversion";
    }
}
