// Stand-in for the phone's system resources: the platform's own styles, of which there are none here.
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
