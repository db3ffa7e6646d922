// Starts the PDF web service stand-in; pass --urls to choose its address on loopback.
PdfService.PdfServiceApp.Create(args).Run();
