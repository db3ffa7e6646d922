/*
 * Carries a download's progress percentage and a byte array to progress-changed event handlers.
 */
using System;

public class DownloadProgressChangedEventArgs : EventArgs
{
    public double Percentage { get; set; }
    public byte[] DataArray { get; set; }
}
