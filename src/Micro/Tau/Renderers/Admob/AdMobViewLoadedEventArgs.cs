using System;

namespace Micro.Tau.Renderers.Admob
{
    /// <summary>
    /// Arguments of the AdMobViewLoaded event; it carries nothing beyond the event itself.
    /// </summary>
    public class AdMobViewLoadedEventArgs : EventArgs
    {
    }
}
