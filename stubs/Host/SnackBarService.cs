// Stand-in for the phone's snackbar: prints the message and keeps the last one.
using System;
using Micro.Tau.Interfaces;

namespace Host
{
    public class SnackBarService : ISnackBarService
    {
        public static string LastMessage { get; private set; }

        public void Notify(string message, int duration, string actionText, Action<object> action, Action<double> shownAction = null, Action dismissedAction = null)
        {
            LastMessage = message;
            Console.WriteLine($"Snackbar: {message}");
        }
    }
}
