/*
 * Holds app-wide constant values: a delay value, service endpoint templates, message key strings,
 * store page links, theme colours and ad unit identifiers. The URL templates are format strings
 * whose numbered placeholders the caller fills in order through string.Format. AppInfo.AndroidUrl
 * is computed on each read by asking the Xamarin.Forms DependencyService for the platform IDevice
 * implementation, so it relies on that implementation being registered.
 */
using Micro.Tau.Interfaces;

using Xamarin.Forms;

namespace Micro.Tau
{
    public class Constants
    {
        public const int DelayTime = 4;

        public class ServiceUrl
        {
            public const string ApiBaseUrl = "http://www.service.example";
            /// <summary>
            /// Six placeholders, filled in this order: platform, device id, model, version, app
            /// name and app version.
            /// </summary>
            public const string UploadFileUrl = "http://www.service.example/Micro/UploadFile?platform={0}&deviceId={1}&model={2}&version={3}&appName={4}&appVersion={5}";
            /// <summary>
            /// Three placeholders: the file name, then the user password, then the owner password.
            /// </summary>
            public const string EncryptPdfUrl = "http://www.service.example/Micro/EncryptPdf?fileName={0}&userPassword={1}&ownerPassword={2}";
            public const string DownloadFileUrl = "http://www.service.example/Micro/DownloadFile?fileName={0}";
        }

        public class MessageKeys
        {
            public const string Purchased = "Purchased";
            public const string ConversionSelected = "ConversionSelected";
            public const string NewPasswordCreated = "NewPasswordCreated";
        }

        public class AppInfo
        {
            /// <summary>
            /// Built on every access, because the package name comes from the platform service at
            /// run time.
            /// </summary>
            public static string AndroidUrl =>
                string.Format("https://play.google.com/store/apps/details?id={0}", DependencyService.Get<IDevice>().PackageName);

            public static string iOSUrl => string.Empty;

            public static string WindowUrl => string.Empty;

            public static string AndroidPublisherUrl => "https://play.google.com/store/apps/developer?id=ExampleDeveloper";

            public static string iOSPublisherUrl => "";

            public static string WindowPublisherUrl => "";
        }
    }

    public class ColorEx
    {
        public static string PrimaryHex = "#AFB42B";
        public static string PrimaryDarkHex = "#9E9D24";

        /// <summary>
        /// Parsed from the hex strings on each read, so assigning a new value to PrimaryHex at run
        /// time changes the colour returned here.
        /// </summary>
        public static Color Primary => Color.FromHex(PrimaryHex);
        public static Color PrimaryDark => Color.FromHex(PrimaryDarkHex);
    }

    public class AdmobId
    {
        public static string AdsInterstitial = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        public static string AdsSmallBanner = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
    }
}
