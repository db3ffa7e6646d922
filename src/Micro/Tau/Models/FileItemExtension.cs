/*
 * Maps a FileItem's status to the icon names, text and colors of its main-page row, with
 * GetRetryEnabled deciding which statuses count as failed and so show red and the error icon.
 */
using Xamarin.Forms;

namespace Micro.Tau.Models
{
    /// <summary>
    /// What the main page shows for a FileItem, each worked out from its status.
    /// </summary>
    public static class FileItemExtension
    {
        /// <summary>
        /// Only a finished item shows the lock icon; every other status, failed ones included,
        /// shows the PDF icon.
        /// </summary>
        public static string GetOutputIcon(this FileItem item) =>
            item.Status == FileStatus.Done ? "ic_lock_black_24dp" : "ic_picture_as_pdf_black_24dp";

        public static string GetProgressStatus(this FileItem item)
        {
            switch (item.Status)
            {
                case FileStatus.Done: return "Done";
                case FileStatus.Uploading: return "Uploading...";
                case FileStatus.UploadFailed: return "Upload failed";
                case FileStatus.Converting: return "Converting...";
                case FileStatus.ConvertFailed: return "Convert failed";
                case FileStatus.Downloading: return "Downloading...";
                case FileStatus.DownloadFailed: return "Download failed";
                // Init, and any status not listed above, shows as Waiting.
                default: return "Waiting";
            }
        }

        /// <summary>
        /// Red for a failed status, gray for anything else, Done included; GetStatusColor overrides
        /// Done.
        /// </summary>
        public static Color GetProgressStatusColor(this FileItem item) =>
            GetRetryEnabled(item) ? Color.Red : Color.Gray;

        /// <summary>
        /// Done gives the check icon, a failed status the error icon, and any other status, such as
        /// Uploading or Init, the sync icon.
        /// </summary>
        public static string GetStatusIcon(this FileItem item) =>
            item.Status == FileStatus.Done ? "ic_check_circle_black_24dp" : GetRetryEnabled(item) ? "ic_error_black_24dp" : "ic_sync_black_24dp";

        /// <summary>
        /// For example, ConvertFailed gives red, Converting gray, and Done the primary color.
        /// </summary>
        public static Color GetStatusColor(this FileItem item) =>
            item.Status == FileStatus.Done ? ColorEx.Primary : GetProgressStatusColor(item);

        /// <summary>
        /// Only a failed state can be retried.
        /// </summary>
        public static bool GetRetryEnabled(this FileItem item) =>
            item.Status == FileStatus.UploadFailed || item.Status == FileStatus.ConvertFailed || item.Status == FileStatus.DownloadFailed;
    }
}
