/*
 * Shows a popup for choosing a credential for a file item. On first appearance it loads
 * credentials once through the bound view model, then shows either the list or an empty label.
 * Tapping a credential stores it on the item, sends a ConversionSelected message and closes the
 * popup.
 */
using System;
using FormsToolkit;
using Micro.Tau.Animations;
using Micro.Tau.Models;
using Micro.Tau.ViewModels;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Micro.Tau.Pages 
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordSelectorPage : PopupPage 
    {
        readonly FileItem _fileItem;

        protected CredentialViewModel ViewModel => BindingContext as CredentialViewModel;
    
        public PasswordSelectorPage(FileItem fileItem)
        {
            _fileItem = fileItem;
            InitializeComponent();
        }
    
        protected override async void OnAppearing() 
        {
            base.OnAppearing();
            // The flag is set before loading, so the load runs only on the first appearance.
            if (ViewModel.IsInitialized) return;
            ViewModel.IsInitialized = true;
            
            if (ViewModel.CanExcecuteLoadCredentailsCommand()) await ViewModel.ExecuteLoadCredentialsCommand();
    
            // The list height is capped at four rows of 61 units: 2 credentials give 122, and 10
            // give 244.
            lvCredentials.HeightRequest = Math.Min(4, ViewModel.Credentials.Count) * 61;
            lblEmpty.IsVisible = ViewModel.Credentials.Count <= 0;
            lvCredentials.IsVisible = ViewModel.Credentials.Count > 0;
        }
        
        async void LvCredentials_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            (sender as ListView).SelectedItem = null;
            _fileItem.Credential = e.Item as Credential;
            MessagingService.Current.SendMessage(Constants.MessageKeys.ConversionSelected, _fileItem);
            await PopupNavigation.PopAsync();
        }

        async void CreateNewPassword(object sender, EventArgs e)
        {
            // Popping before pushing makes the new page replace this popup instead of stacking on
            // it.
            await PopupNavigation.PopAsync();
            await PopupNavigation.PushAsync(new CreatePasswordPage(_fileItem), true);
        }
    }
}
