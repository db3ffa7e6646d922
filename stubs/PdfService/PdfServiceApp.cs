// Stand-in for the PDF web service that MicroService calls, on loopback: it encrypts a PDF from its
// files folder with PDFsharp and saves the encrypted copy beside it.
using PdfSharp.Pdf.IO;

namespace PdfService
{
    public static class PdfServiceApp
    {
        /// <summary>
        /// The files folder is the setting FilesFolder, else "files" under the content root.
        /// </summary>
        public static WebApplication Create(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var filesFolder = Path.GetFullPath(app.Configuration["FilesFolder"] ?? Path.Combine(app.Environment.ContentRootPath, "files"));
            Directory.CreateDirectory(filesFolder);

            app.MapGet("/Micro/EncryptPdf", (string fileName, string userPassword, string ownerPassword) =>
            {
                var path = Path.Combine(filesFolder, fileName);
                if (!File.Exists(path))
                {
                    return Results.NotFound();
                }

                var outputFileName = $"{Path.GetFileNameWithoutExtension(fileName)}_encrypted_{Guid.NewGuid():N}.pdf";
                using (var document = PdfReader.Open(path, PdfDocumentOpenMode.Modify))
                {
                    document.SecuritySettings.UserPassword = userPassword;
                    document.SecuritySettings.OwnerPassword = ownerPassword;
                    document.Save(Path.Combine(filesFolder, outputFileName));
                }
                return Results.Json(outputFileName);
            });
            return app;
        }
    }
}
