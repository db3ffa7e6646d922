/*
 * Declares only the handler signature for an ad view's loaded event.
 */
namespace Micro.Tau.Renderers.Admob
{
    public delegate void AdMobViewLoaded(object sender, AdMobViewLoadedEventArgs args);
}
