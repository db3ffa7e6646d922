// Stand-in for the phone's Xamarin.Forms platform services: work handed to BeginInvokeOnMainThread
// runs inline on the caller's thread, and there is no screen to measure or animate on.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class PlatformServices : IPlatformServices
    {
        /// <summary>
        /// Always false, whereas a phone's services answer true off the UI thread, so Xamarin.Forms
        /// never hands a call over to another thread here.
        /// </summary>
        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => "Console";

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => throw new NotSupportedException("No screen to animate on.");

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        /// <summary>
        /// Fixed sizes rather than the platform's font settings; any other NamedSize, such as
        /// Default, gives 14.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) =>
            size == NamedSize.Micro ? 10 : size == NamedSize.Small ? 12 : size == NamedSize.Medium ? 16 : size == NamedSize.Large ? 20 : 14;

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("No isolated storage.");

        /// <summary>
        /// Prints the link rather than opening it as the platform would.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine($"Open: {uri}");

        /// <summary>
        /// The callback runs on a thread-pool timer thread, not on the main thread as on a phone,
        /// so a callback that changes the rows on screen fails Screen's main-thread check.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                if (!callback())
                {
                    timer.Dispose();
                }
            }, null, interval, interval);
        }

        /// <summary>
        /// Only prints; the process keeps running, unlike the platform, which ends the app.
        /// </summary>
        public void QuitApplication() => Console.WriteLine("Quit");

        /// <summary>
        /// Every view measures as zero size, where a platform renderer reports its real size.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
    }
}
