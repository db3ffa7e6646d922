/*
 * Starts the app on a navigation stack whose root is the main page, bound to a new MainViewModel.
 */
using Micro.Tau.Pages;
using Micro.Tau.ViewModels;

using Xamarin.Forms;

namespace Micro.Tau
{
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new MainPage { BindingContext = new MainViewModel() });
        }
    }
}
