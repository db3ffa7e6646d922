/*
 * Gives view models an INavigation implementation that forwards each call to the navigation of the
 * application's current main page. The target is looked up again on every call, so a replaced
 * MainPage is picked up without any rewiring. When there is no current application or main page,
 * the push, pop and remove methods do nothing, the Pop methods return null and the stack
 * properties return null. The constructor creates a MicroService instance that derived view models
 * reach through _microService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Micro.Tau.Data;

using MvvmHelpers;

using Xamarin.Forms;

namespace Micro.Tau.ViewModels
{
    public abstract class BaseNavigationViewModel: BaseViewModel, INavigation
    {
        /// <summary>
        /// Set once per instance in the constructor, so each view model holds its own service
        /// object.
        /// </summary>
        protected readonly IMicroService _microService;
        protected BaseNavigationViewModel()
        {
            _microService = new MicroService();
        }

        /// <summary>
        /// Evaluated on every access rather than cached, so it reflects whichever page is MainPage
        /// at that moment; it is null when there is no application or main page.
        /// </summary>
        private INavigation _navigation => Application.Current?.MainPage?.Navigation;

        #region INavigation interface
        public void InsertPageBefore(Page page, Page before)
        {
            _navigation.InsertPageBefore(page, before);
        }

        public async Task<Page> PopAsync()
        {
            // When navigation is unavailable, the null-coalescing operator falls back to a
            // completed task holding null, so there is never a null task to await.
            return await (_navigation?.PopAsync() ?? Task.FromResult<Page>(null));
        }

        public async Task<Page> PopAsync(bool animated)
        {
            return await (_navigation?.PopAsync(animated) ?? Task.FromResult<Page>(null));
        }

        public async Task<Page> PopModalAsync()
        {
            return await (_navigation?.PopModalAsync() ?? Task.FromResult<Page>(null));
        }

        public async Task<Page> PopModalAsync(bool animated)
        {
            return await (_navigation?.PopModalAsync(animated) ?? Task.FromResult<Page>(null));
        }

        public async Task PopToRootAsync()
        {
            // The fallback Task<Page> is awaited only for completion, and its null result is
            // discarded.
            await (_navigation?.PopToRootAsync() ?? Task.FromResult<Page>(null));
        }

        public async Task PopToRootAsync(bool animated)
        {
            await (_navigation?.PopToRootAsync(animated) ?? Task.FromResult<Page>(null));
        }

        public async Task PushAsync(Page page)
        {
            await (_navigation?.PushAsync(page) ?? Task.FromResult<Page>(null));
        }

        public async Task PushAsync(Page page, bool animated)
        {
            await (_navigation?.PushAsync(page, animated) ?? Task.FromResult<Page>(null));
        }

        public async Task PushModalAsync(Page page)
        {
            await (_navigation?.PushModalAsync(page) ?? Task.FromResult<Page>(null));
        }

        public async Task PushModalAsync(Page page, bool animated)
        {
            await (_navigation?.PushModalAsync(page, animated) ?? Task.FromResult<Page>(null));
        }

        public void RemovePage(Page page)
        {
            _navigation?.RemovePage(page);
        }

        public IReadOnlyList<Page> ModalStack => _navigation?.ModalStack;

        public IReadOnlyList<Page> NavigationStack => _navigation?.NavigationStack;
        #endregion

        /// <summary>
        /// Starts false, and this class never changes it.
        /// </summary>
        public bool IsInitialized { get; set; }
    }
}
