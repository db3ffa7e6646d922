/*
 * Platform file access covering a PCLStorage root folder, opening or sending a file by path, and
 * reading its modification time.
 */
using System;
using PCLStorage;

namespace Micro.Tau.Interfaces
{
    public interface IFileService
    {
        IFolder RootFolder { get; }
        void OpenFile(string filePath, bool useDefaultApp = true);
        void SendFile(string filePath, bool useDefaultApp = true);
        DateTime GetLastModified(string filePath);
    }
}
