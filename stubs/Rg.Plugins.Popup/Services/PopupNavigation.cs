// Stand-in for Rg.Plugins.Popup's PopupNavigation: keeps the stack of open popups and sends each
// page its appearing and disappearing, as the popup host does.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        private static readonly List<PopupPage> _popupStack = new List<PopupPage>();

        public static IReadOnlyList<PopupPage> PopupStack => _popupStack.ToList();

        public static Task PushAsync(PopupPage page, bool animate = true)
        {
            _popupStack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public static Task PopAsync(bool animate = true)
        {
            var page = _popupStack.LastOrDefault();
            if (page != null)
            {
                _popupStack.Remove(page);
                page.SendDisappearing();
            }
            return Task.CompletedTask;
        }
    }
}
