/*
 * Lists two kinds, Unlimited and RemoveAds, with underlying values 0 and 1.
 */
namespace Micro.Tau.Models
{
    public enum ConversionType
    {
        Unlimited,
        RemoveAds

    }
}
