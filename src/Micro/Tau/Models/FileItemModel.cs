using Xamarin.Forms;

namespace Micro.Tau.Models
{
    /// <summary>
    /// What one row of the main page shows of a FileItem.
    /// </summary>
    public class FileItemModel
    {
        public string Id { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public string Icon { get; set; }
        public string ProgressStatus { get; set; }
        public Color ProgressStatusColor { get; set; }
        public string StatusIcon { get; set; }
        public Color StatusColor { get; set; }
        public bool RetryEnabled { get; set; }
    }
}
