// Stand-in for src/LiLA/NativeMethods.cs, compiled when the build is not on Windows: Mono has no
// user32.dll or kernel32.dll entry points. The system-menu calls succeed without a menu; the file
// calls fail, so AlternateFileStreamAccess reads "" as on a disk without alternate streams.
using System;
using System.Text;
using System.Threading;

namespace LiLA
{
    internal static class NativeMethods
    {
        internal const int WM_KEYDOWN = 0x0100;
        internal const int WM_SYSCOMMAND = 0x0112;
        internal const int MF_STRING = 0x0000;
        internal const int MF_SEPARATOR = 0x0800;
        internal const int MF_BYCOMMAND = 0x0000;

        internal static int GetSystemMenu(int hwnd, int bRevert) { return 0; }

        internal static bool AppendMenu(IntPtr hMenu, int uFlags, IntPtr uIDNewItem, string lpNewItem) { return true; }

        internal static bool DeleteMenu(IntPtr hMenu, IntPtr uPosition, int uFlags) { return true; }

        internal static IntPtr CreateFile(string lpFileName, System.IO.FileAccess dwDesiredAccess, System.IO.FileShare dwShareMode, IntPtr lpSecurityAttributes, System.IO.FileMode dwCreationDisposition, int dwFlagsAndAttributes, IntPtr hTemplateFile)
        {
            return new IntPtr(-1);
        }

        internal static bool ReadFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToRead, out uint lpNumberOfBytesRead, ref NativeOverlapped lpOverlapped)
        {
            lpNumberOfBytesRead = 0;
            return false;
        }

        internal static bool WriteFile(IntPtr hFile, StringBuilder lpBuffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, ref NativeOverlapped lpOverlapped)
        {
            lpNumberOfBytesWritten = 0;
            return false;
        }

        internal static bool CloseHandle(IntPtr hObject) { return false; }
    }
}
