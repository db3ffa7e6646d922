/*
 * Declares toast notifications of four kinds, each shown for a given duration with an awaited bool
 * result, plus a call that hides them all.
 */
using System;
using System.Threading.Tasks;

namespace Micro.Tau.Interfaces
{
    public interface IToastNotifier
    {
        Task<bool> Notify(ToastNotificationType type, string title, string description, TimeSpan duration, object context = null);
        void HideAll();
    }

    public enum ToastNotificationType
    {
        Info,
        Success,
        Error,
        Warning
    }
}
