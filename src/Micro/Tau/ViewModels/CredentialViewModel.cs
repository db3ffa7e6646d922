/*
 * Loads saved credentials for display by deserializing the JSON string held in
 * Settings.Credentials into a list and replacing the bound collection with it. The deserialization
 * runs on a background thread through Task.Run. The command reports itself executable only while
 * the view model is not busy.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

using Micro.Tau.Helpers;
using Micro.Tau.Models;

using MvvmHelpers;

using Newtonsoft.Json;

using Xamarin.Forms;

namespace Micro.Tau.ViewModels
{
    public class CredentialViewModel : BaseNavigationViewModel
    {
        public ObservableRangeCollection<Credential> Credentials { get; } = new ObservableRangeCollection<Credential>();

        private async void LoadCredentials()
        {
            await ExecuteLoadCredentialsCommand();
        }

        private readonly ICommand _loadCredentialsCommand;
        /// <summary>
        /// The backing field stays null, so each read of this property builds a new Command.
        /// </summary>
        public ICommand LoadCredentialsCommand =>
            _loadCredentialsCommand ?? (new Command(async () => await ExecuteLoadCredentialsCommand(), CanExcecuteLoadCredentailsCommand));

        public bool CanExcecuteLoadCredentailsCommand()
        {
            return IsNotBusy;
        }

        public async Task ExecuteLoadCredentialsCommand()
        {
            IsBusy = true;

            var items = await Task.Run(() => JsonConvert.DeserializeObject<List<Credential>>(Settings.Credentials));
            Credentials.ReplaceRange(items);

            IsBusy = false;
        }
    }
}
