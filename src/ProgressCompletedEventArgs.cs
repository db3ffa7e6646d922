/*
 * Reports a finished transfer's result bytes, whether it was cancelled, any error and caller
 * state.
 */
using System;

public class ProgressCompletedEventArgs : EventArgs
{
    public byte[] Result { get; set; }
    public bool Cancelled { get; set; }
    public Exception Error { get; set; }
    public object UserState { get; set; }
}
