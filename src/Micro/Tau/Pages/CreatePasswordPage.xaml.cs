/*
 * Validates a name, user password and owner password typed into a popup and builds a Credential
 * from the trimmed values. If the save switch is on, the credential is appended to the JSON list
 * in Settings.Credentials and NewPasswordCreated is sent. If a file item was given, the credential
 * is attached to it and sent with ConversionSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FormsToolkit;
using Micro.Tau.Helpers;
using Micro.Tau.Interfaces;
using Micro.Tau.Models;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Micro.Tau.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreatePasswordPage
    {
        /// <summary>
        /// May be null, in which case no ConversionSelected message is sent.
        /// </summary>
        private readonly FileItem _fileItem;

        public CreatePasswordPage(FileItem fileItem)
        {
            _fileItem = fileItem;

            InitializeComponent();
        }

        private async void Cancel_OnClicked(object sender, EventArgs e)
        {
            await PopupNavigation.PopAsync(true);
        }

        private async void OK_OnClicked(object sender, EventArgs e)
        {
            // Each failed check focuses its field and returns with the popup still open, so the
            // first invalid field in form order gets focus.
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                txtName.Focus();
                return;
            }

            // Names are compared trimmed and case-insensitively, so "Work " clashes with a stored
            // "work".
            if (JsonConvert.DeserializeObject<List<Credential>>(Settings.Credentials).Any(p => string.Equals(txtName.Text.Trim(), p.Name, StringComparison.OrdinalIgnoreCase)))
            {
                DependencyService.Get<ISnackBarService>().Notify("Name is already exist", 1500, string.Empty, null);
                txtName.Focus();
                return;
            }

            if(string.IsNullOrWhiteSpace(txtUserPassword.Text))
            {
                txtUserPassword.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(txtOwnerPassword.Text))
            {
                txtOwnerPassword.Focus();
                return;
            }

            var credential = new Credential
            {
                Name = txtName.Text.Trim(),
                UserPassword = txtUserPassword.Text.Trim(),
                OwnerPassword = txtOwnerPassword.Text.Trim()
            };

            if (switchSaved.IsToggled)
            {
                // The setting holds a single JSON string, so the whole list is read, extended and
                // written back.
                var credentials = JsonConvert.DeserializeObject<List<Credential>>(Settings.Credentials);

                credentials.Add(credential);

                Settings.Credentials = JsonConvert.SerializeObject(credentials);

                MessagingService.Current.SendMessage(Constants.MessageKeys.NewPasswordCreated);
            }

            if (_fileItem != null)
            {
                _fileItem.Credential = credential;

                MessagingService.Current.SendMessage(Constants.MessageKeys.ConversionSelected, _fileItem);
            }

            await PopupNavigation.PopAsync(true);
        }
    }
}
