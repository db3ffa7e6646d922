/*
 * Eight named ad banner sizes, numbered 0 through 7 in declaration order.
 */
namespace Micro.Tau.Renderers.Admob
{
    public enum AdSizeEx
    {
        Banner,
        Fluid,
        FullBanner,
        LargeBanner,
        Leaderboard,
        MediumRectangle,
        SmartBanner,
        WideSkyscraper
    }
}
