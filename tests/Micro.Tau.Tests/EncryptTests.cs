/*
 * Runs the PDF service in this process on a free local port and checks that picking a PDF and then
 * a password ends with the stored file record marked Done and an encrypted copy in the service's
 * folder, or marked Convert failed.
 */
using Host;
using Micro.Tau.Helpers;
using Micro.Tau.Models;
using Micro.Tau.Pages;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;
using PdfService;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xamarin.Forms;
using Xunit;

namespace Micro.Tau.Tests
{
    /// <summary>
    /// The PDF service stand-in on 127.0.0.1 with report.pdf in its files folder; the app's setting
    /// points at it.
    /// </summary>
    public class PdfServiceFixture : IAsyncLifetime
    {
        private WebApplication _service;

        public string FilesFolder { get; } = Directory.CreateTempSubdirectory().FullName;

        public async Task InitializeAsync()
        {
            // Port 0 lets the system pick a free port; the bound address is read back from Urls
            // once started.
            _service = PdfServiceApp.Create(new[] { "--urls", "http://127.0.0.1:0", "--FilesFolder", FilesFolder });
            await _service.StartAsync();
            // Set only after StartAsync, since the real port is unknown before.
            Settings.ServiceUrl = _service.Urls.First();

            // A blank one-page PDF, the file the tests pick by name.
            var document = new PdfDocument();
            document.AddPage();
            document.Save(Path.Combine(FilesFolder, "report.pdf"));
        }

        public async Task DisposeAsync() => await _service.StopAsync();
    }

    /// <summary>
    /// The class fixture shares one running service across this class's tests.
    /// </summary>
    public class EncryptTests : AppTest, IClassFixture<PdfServiceFixture>
    {
        private readonly PdfServiceFixture _service;

        public EncryptTests(PdfServiceFixture service) => _service = service;

        /// <summary>
        /// Single throws unless exactly one file is stored; inside WaitUntil that throw only means
        /// not yet.
        /// </summary>
        private static FileItem StoredFile => JsonConvert.DeserializeObject<List<FileItem>>(Settings.FileList).Single();

        [Fact]
        public void ASavedPasswordChosenForAPdfEncryptsIt()
        {
            Settings.Credentials = WorkPassword;
            Start();
            // The queued answer is taken by the file prompt that Add opens.
            Screen.Answers.Enqueue("report.pdf");
            Screen.Tap("Add");
            // The one row is the saved password offered for the chosen file.
            WaitUntil(() => Screen.Rows().Count == 1);

            Screen.Tap("Work");

            WaitUntil(() => StoredFile.Status == FileStatus.Done && Screen.Rows().Single().EndsWith("| Done"));
            var path = Path.Combine(_service.FilesFolder, StoredFile.OutputFileName);
            // Opening without a password fails, which shows the output is encrypted; opening with
            // the user password "open1" succeeds.
            Assert.Throws<PdfReaderException>(() => PdfReader.Open(path, PdfDocumentOpenMode.Import));
            using (PdfReader.Open(path, "open1", PdfDocumentOpenMode.Import))
            {
            }
        }

        [Fact]
        public void CreateNewInTheSelectorPutsTheNewPasswordOnThePdf()
        {
            Start();
            Screen.Answers.Enqueue("report.pdf");
            Screen.Tap("Add");
            // With no saved passwords the selector shows its empty label.
            WaitUntil(() => Screen.Top.FindByName<Label>("lblEmpty").IsVisible);

            Screen.Tap("Create New");
            Fill("Work", "open1", "edit1");
            Screen.Tap("OK");

            WaitUntil(() => StoredFile.Status == FileStatus.Done);
            Assert.Equal("edit1", StoredFile.Credential.OwnerPassword);
            Assert.Contains("Work", Settings.Credentials);
        }

        [Fact]
        public void ACancelledPromptAddsNothingAndAnUnknownPdfFails()
        {
            Settings.Credentials = WorkPassword;
            Start();
            // A null answer cancels the prompt, leaving the main page on top with nothing added.
            Screen.Answers.Enqueue(null);
            Screen.Tap("Add");
            Assert.IsType<MainPage>(Screen.Top);

            // No such file exists in the service folder, so conversion fails; the row drops the
            // .pdf extension.
            Screen.Answers.Enqueue("missing.pdf");
            Screen.Tap("Add");
            WaitUntil(() => Screen.Rows().Count == 1);
            Screen.Tap("Work");

            WaitUntil(() => Screen.Rows().SequenceEqual(new[] { "missing | Convert failed" }));
        }
    }
}
