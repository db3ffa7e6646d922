/*
 * Shows the user's saved credentials through a CredentialViewModel used as the binding context.
 * The list loads on first appearance, and again whenever a NewPasswordCreated message arrives or
 * an entry is deleted. The add button opens a CreatePasswordPage popup. A long press asks for
 * confirmation, then rewrites the JSON list in Settings.Credentials without that entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Micro.Tau.Helpers;
using Micro.Tau.Models;
using Micro.Tau.Renderers.ListView;
using Micro.Tau.ViewModels;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;

using FormsToolkit;

namespace Micro.Tau.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordManagerPage : ContentPage
    {
        protected CredentialViewModel ViewModel => BindingContext as CredentialViewModel;

        public PasswordManagerPage()
        {
            InitializeComponent();

            // Drops any handler already registered under this key before adding this one, so a
            // recreated page does not leave an earlier handler that also runs.
            MessagingService.Current.Unsubscribe(Constants.MessageKeys.NewPasswordCreated);
            MessagingService.Current.Subscribe(Constants.MessageKeys.NewPasswordCreated, async service =>
            {
                await RefreshCredentials();
            });
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The flag lives on the view model, so the load runs only on first appearance; later
            // refreshes come from the message or a delete.
            if (ViewModel.IsInitialized)
            {
                return;
            }
            ViewModel.IsInitialized = true;

            await RefreshCredentials();

        }

        private async Task RefreshCredentials()
        {
            if (ViewModel.CanExcecuteLoadCredentailsCommand())
            {
                await ViewModel.ExecuteLoadCredentialsCommand();
            }
        }

        private async void AddItem_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.PushAsync(new CreatePasswordPage(null));
        }

        /// <summary>
        /// Clears the selection so no row stays highlighted after a tap.
        /// </summary>
        void ListView_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            (sender as ListViewEx).SelectedItem = null;
        }

        private async void ListViewEx_OnItemLongClicked(object sender, object item)
        {
            // The continuation runs on the UI context, and Unwrap makes the outer await wait for
            // the inner async work.
            await this.DisplayAlert("Delete Password", "Are you sure you want to delete this password?", "Yes", "No").ContinueWith(async (task) =>
            {
                if (task.Result)
                {
                    var credential = item as Credential;
                    if (credential == null)
                    {
                        return;
                    }

                    List<Credential> credentials = JsonConvert.DeserializeObject<List<Credential>>(Settings.Credentials);

                    // Matches by name ignoring case and removes only the first match; with no
                    // match, Remove gets null and the list is saved unchanged.
                    var credentialToDelete = credentials.FirstOrDefault(p => string.Equals(credential.Name, p.Name, StringComparison.OrdinalIgnoreCase));
                    credentials.Remove(credentialToDelete);

                    Settings.Credentials = JsonConvert.SerializeObject(credentials);

                    await RefreshCredentials();
                }
            }, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
        }
    }
}
