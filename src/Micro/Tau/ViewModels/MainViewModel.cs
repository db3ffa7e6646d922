/*
 * Loads the stored list of file jobs from the JSON in Settings.FileList, turns each entry into a
 * display model for the main list, and passes PDF encryption requests to the shared service.
 * Loading deserializes on a background thread and then replaces Items in one call. The icons,
 * status text, colours and retry flag for each entry are derived by the FileItemExtension helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Micro.Tau.Data;
using Micro.Tau.Helpers;
using Micro.Tau.Interfaces;
using Micro.Tau.Models;

using MvvmHelpers;

using Newtonsoft.Json;

using Xamarin.Forms;

namespace Micro.Tau.ViewModels
{
    public class MainViewModel : BaseNavigationViewModel
    {
        public ObservableRangeCollection<FileItemModel> Items { get; } = new ObservableRangeCollection<FileItemModel>();

        private async void LoadFileItems()
        {
            await ExecuteLoadFileItemCommand();
        }

        private readonly ICommand _loadFileItemCommand;
        /// <summary>
        /// The backing field stays null, so each read of this property builds a new Command that is
        /// enabled only while the view model is not busy.
        /// </summary>
        public ICommand LoadFileItemCommand =>
            _loadFileItemCommand ?? (new Command(async () => await ExecuteLoadFileItemCommand(), CanExcecuteLoadFileItemCommand));

        public bool CanExcecuteLoadFileItemCommand()
        {
            return IsNotBusy;
        }

        public async Task ExecuteLoadFileItemCommand()
        {
            IsBusy = true;

            var models = await Task.Run(() => JsonConvert.DeserializeObject<List<FileItem>>(Settings.FileList));
            Items.ReplaceRange(models.Select(p => new FileItemModel
            {
                Id = p.Id,
                FileName = Path.GetFileNameWithoutExtension(p.OutputFileName ?? p.FileName),
                FilePath = p.OutputFilePath,
                Icon = FileItemExtension.GetOutputIcon(p),
                ProgressStatus = FileItemExtension.GetProgressStatus(p),
                ProgressStatusColor = FileItemExtension.GetProgressStatusColor(p),
                StatusIcon = FileItemExtension.GetStatusIcon(p),
                StatusColor = FileItemExtension.GetStatusColor(p),
                RetryEnabled = FileItemExtension.GetRetryEnabled(p)
            }));

            IsBusy = false;
        }

        public async Task<string> EncryptPdf(string fileName, string userPassword, string ownerPassword)
        {
            // Returns whatever string the service produces, and this method adds no handling of
            // its own.
            return await _microService.EncryptPdf(fileName, userPassword, ownerPassword);
        }
    }
}
