/*
 * Lists the user's PDF items, adds new ones and has the service encrypt them, keeping every item
 * as JSON in Settings.FileList. A new item goes to a password popup, and the chosen credential
 * comes back as a ConversionSelected message that starts EncryptFile. Each status change is
 * written through SaveFileItem and then shown by reloading through the view model's load command.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Micro.Tau.Helpers;
using Micro.Tau.Models;
using Micro.Tau.ViewModels;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;

using FormsToolkit;

namespace Micro.Tau.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        protected MainViewModel ViewModel => BindingContext as MainViewModel;

        public MainPage()
        {
            InitializeComponent();

            // Drop any earlier subscription first so each chosen password starts one encryption.
            MessagingService.Current.Unsubscribe<FileItem>(Constants.MessageKeys.ConversionSelected);
            MessagingService.Current.Subscribe<FileItem>(Constants.MessageKeys.ConversionSelected, async (service, fileItem) =>
            {
                await EncryptFile(fileItem);
            });
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Reloads on each appearance, so coming back from the password or store page shows the
            // stored list again.
            await RefreshFileItems();
        }

        private async Task RefreshFileItems()
        {
            // The reload runs only when the view model's check allows it; otherwise the call
            // returns without reloading.
            if (ViewModel.CanExcecuteLoadFileItemCommand())
            {
                await ViewModel.ExecuteLoadFileItemCommand();
            }
        }

        private async Task EncryptFile(FileItem fileItem)
        {
            // Saved and shown as Converting before the service call, so the row shows progress
            // while the call waits.
            fileItem.Status = FileStatus.Converting;
            SaveFileItem(fileItem);
            await RefreshFileItems();

            // Needs the Credential set on the item by the time the message arrives, or reading its
            // passwords throws.
            fileItem.OutputFileName = await ViewModel.EncryptPdf(fileItem.FileName, fileItem.Credential.UserPassword, fileItem.Credential.OwnerPassword);
            // A null output name from EncryptPdf marks the item ConvertFailed; any name marks it
            // Done and lets the row show the lock icon.
            fileItem.Status = fileItem.OutputFileName == null ? FileStatus.ConvertFailed : FileStatus.Done;
            SaveFileItem(fileItem);
            await RefreshFileItems();
        }

        /// <summary>
        /// Replaces the stored item with the same Id, or adds it, and writes the whole list back as JSON.
        /// </summary>
        private static void SaveFileItem(FileItem fileItem)
        {
            // The whole stored list is read, changed in memory and written back on every save, so
            // two saves interleaving could each write a list missing the other's change.
            var fileItems = JsonConvert.DeserializeObject<List<FileItem>>(Settings.FileList);

            var index = fileItems.FindIndex(p => p.Id == fileItem.Id);
            if (index < 0)
            {
                fileItems.Add(fileItem);
            }
            else
            {
                fileItems[index] = fileItem;
            }

            Settings.FileList = JsonConvert.SerializeObject(fileItems);
        }

        private async void AddItem_Clicked(object sender, EventArgs e)
        {
            var fileName = await DisplayPromptAsync("Add PDF", "File name of the PDF on the service");
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return;
            }

            // The new Guid is the Id that SaveFileItem later matches on; the trimmed name is what
            // the service is asked to encrypt.
            var fileItem = new FileItem
            {
                Id = Guid.NewGuid().ToString(),
                FileName = fileName.Trim(),
                Status = FileStatus.Init
            };

            // The item is not saved at this point; it is first stored when its ConversionSelected
            // message reaches EncryptFile.
            await PopupNavigation.PushAsync(new PasswordSelectorPage(fileItem) { BindingContext = new CredentialViewModel() });
        }

        private async void Passwords_Clicked(object sender, EventArgs e)
        {
            await ViewModel.PushAsync(new PasswordManagerPage { BindingContext = new CredentialViewModel() });
        }

        private async void Store_Clicked(object sender, EventArgs e)
        {
            await ViewModel.PushAsync(new CartPage { BindingContext = new CartViewModel() });
        }
    }
}
