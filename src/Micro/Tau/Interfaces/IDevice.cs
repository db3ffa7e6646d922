/*
 * Platform abstraction for screen brightness and its mode, version, package name and closing.
 */
using System;

namespace Micro.Tau.Interfaces
{
    public interface IDevice
    {
        int Brightness { get; set; }
        int BrightnessMode { get; set; }
        int Version { get; }
        string PackageName { get; }

        void Close();
    }
}
