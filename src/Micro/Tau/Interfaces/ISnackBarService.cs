/*
 * Shows a snackbar message with one action, plus optional callbacks for when it is shown and when
 * it is dismissed.
 */
using System;

namespace Micro.Tau.Interfaces
{
    public interface ISnackBarService
    {
        void Notify(string message,
            int duration,
            string actionText,
            Action<object> action,
            Action<double> shownAction = null,
            Action dismissedAction = null);
    }
}
