/*
 * Declares the Win32 functions and constants the program calls directly. The user32 part lets a
 * window's system menu be fetched and edited, and the kernel32 part opens, reads, writes and
 * closes a file handle. Each function marked SetLastError records its failure code for
 * Marshal.GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace LiLA
{
    internal static class NativeMethods
    {
        internal const int WM_KEYDOWN = 0x0100;
        internal const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// MF_STRING and MF_BYCOMMAND are zero, so OR-ing them into uFlags only names the default
        /// behaviour.
        /// </summary>
        internal const int MF_STRING = 0x0000;
        internal const int MF_SEPARATOR = 0x0800;
        internal const int MF_BYCOMMAND = 0x0000;

        /// <summary>
        /// Takes the window handle as an int and returns the menu handle as an int, so callers
        /// convert it to IntPtr before AppendMenu or DeleteMenu.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern int GetSystemMenu(int hwnd, int bRevert);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern bool AppendMenu(IntPtr hMenu, int uFlags, IntPtr uIDNewItem, string lpNewItem);

        [DllImport("user32.dll")]
        internal static extern bool DeleteMenu(IntPtr hMenu, IntPtr uPosition, int uFlags);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr CreateFile(string lpFileName, System.IO.FileAccess dwDesiredAccess, System.IO.FileShare dwShareMode, IntPtr lpSecurityAttributes, System.IO.FileMode dwCreationDisposition, int dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool ReadFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToRead, out uint lpNumberOfBytesRead, ref NativeOverlapped lpOverlapped);

        /// <summary>
        /// With CharSet.Ansi the StringBuilder is marshalled as single-byte characters, so
        /// nNumberOfBytesToWrite counts characters.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern bool WriteFile(IntPtr hFile, StringBuilder lpBuffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, ref NativeOverlapped lpOverlapped);

        /// <summary>
        /// Releases a handle obtained from CreateFile.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr hObject);
    }
}
