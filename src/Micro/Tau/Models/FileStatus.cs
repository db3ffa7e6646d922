/*
 * File processing states, in which upload, convert and download each have an in-progress value and
 * a failed value.
 */
namespace Micro.Tau.Models
{
    public enum FileStatus
    {
        Init,
        Done,
        Uploading,
        UploadFailed,
        Converting,
        ConvertFailed,
        Downloading,
        DownloadFailed
    }
}
