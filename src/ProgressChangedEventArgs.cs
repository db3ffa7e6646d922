/*
 * Carries byte counts for both directions of a transfer, a percentage and caller state to progress
 * handlers.
 */
using System;

public class ProgressChangedEventArgs : EventArgs
{
    public long BytesReceived { get; set; }
    public long BytesSent { get; set; }
    public long TotalBytesToReceive { get; set; }
    public long TotalBytesToSend { get; set; }
    public int ProgressPercentage { get; set; }
    public object UserState { get; set; }

    public ProgressChangedEventArgs()
    {
    }

    /// <summary>
    /// Arguments are stored in parameter order, and the third one fills TotalBytesToReceive.
    /// </summary>
    public ProgressChangedEventArgs(long bytesReceived, long bytesSent, long totalBytesToReceived, long totalBytesToSend, int progressPercentage, object userState)
    {
        BytesReceived = bytesReceived;
        BytesSent = bytesSent;
        TotalBytesToReceive = totalBytesToReceived;
        TotalBytesToSend = totalBytesToSend;
        ProgressPercentage = progressPercentage;
        UserState = userState;
    }
}
