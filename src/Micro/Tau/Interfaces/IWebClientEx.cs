/*
 * Declares an upload and download client that reports progress and completion through events. The
 * four delegate types are declared in the global namespace, outside Micro.Tau.Interfaces.
 */
using System.Threading.Tasks;

public delegate void UploadProgressChanged(object sender, ProgressChangedEventArgs e);
public delegate void UploadFileCompleted(object sender, ProgressCompletedEventArgs e);
public delegate void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e);
public delegate void DownloadFileCompleted(object sender, DownloadProgressCompletedEventArgs e);

namespace Micro.Tau.Interfaces
{
    public interface IWebClientEx
    {
        event UploadProgressChanged UploadProgressChanged;
        event UploadFileCompleted UploadFileCompleted;
        event DownloadProgressChanged DownloadProgressChanged;
        event DownloadFileCompleted DownloadFileCompleted;
        /// <summary>
        /// The returned Task carries no result, so outcomes arrive only through the events, and
        /// handlers should be attached before the call to see every report.
        /// </summary>
        Task UploadFile(string[] fileData, string address);
        Task DownloadFile(string address);
    }
}
