// Plain stand-in for the MiviTro CAD library (MiviTro.WinMessages): posting window messages through the Windows API.
using System;
using System.Runtime.InteropServices;

namespace MiviTro.WinMessages
{
    public static partial class Kernel32
    {
        /// <summary>True when running on Windows, where window messages can be posted.</summary>
        public static bool IsWindowsPlatform
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT || Environment.OSVersion.Platform == PlatformID.Win32Windows; }
        }
    }

    public static partial class MessageManager
    {
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        static extern bool NativePostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>Puts the message in the window's queue; false where the Windows API is not there.</summary>
        public static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            try { return NativePostMessage(hWnd, msg, wParam, lParam); }
            catch (DllNotFoundException) { return false; }
            catch (EntryPointNotFoundException) { return false; }
        }
    }
}
