/*
 * Shows the store page and loads its products through the bound CartViewModel each time the page
 * appears.
 */
using Micro.Tau.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Micro.Tau.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : ContentPage
    {
        protected CartViewModel ViewModel => BindingContext as CartViewModel;

        public CartPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // BindingContext must already be a CartViewModel when the page appears, as MainPage
            // sets it, or ViewModel is null here.
            await ViewModel.LoadProducts();
        }
    }
}
