/*
 * Interstitial ad contract with a settable unit id plus Load and Show calls.
 */
namespace Micro.Tau.Renderers.Admob
{
    public interface IAdmobInterstitial
    {
        string AdUnitId { get; set; }
        void Load();
        void Show();
    }
}
