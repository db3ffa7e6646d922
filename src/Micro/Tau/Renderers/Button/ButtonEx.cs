namespace Micro.Tau.Renderers.Button
{
    /// <summary>
    /// A Button that the platform's renderer draws flat.
    /// </summary>
    public class ButtonEx : Xamarin.Forms.Button
    {
    }
}
