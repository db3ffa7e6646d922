/*
 * Carries downloaded bytes and their content type to a download-completed event handler.
 */
using System;

public class DownloadProgressCompletedEventArgs : EventArgs
{
    public byte[] DataArray { get; set; }
    public string ContentType { get; set; }
}
