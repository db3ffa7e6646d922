namespace Micro.Tau.Models
{
    /// <summary>
    /// A PDF on the service and what the app has done with it, stored as JSON in Settings.FileList.
    /// </summary>
    public class FileItem
    {
        public string Id { get; set; }
        public string FileName { get; set; }
        public string OutputFileName { get; set; }
        public string OutputFilePath { get; set; }
        public Credential Credential { get; set; }
        public FileStatus Status { get; set; }
    }
}
