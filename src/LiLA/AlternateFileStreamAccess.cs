/*
 * Reads and writes short text in a named stream attached to a file, addressed as path:stream,
 * through native handle calls. Each method opens a handle, does one read or write, then closes it,
 * and swallows any exception, so failures show only as an empty result or no write.
 */
using System;
using System.Text;
using System.Threading;

namespace LiLA
{
	internal static class AlternateFileStreamAccess
	{
		static private string GetStreamName(string path, string stream)
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}", path, stream);
		}

		static internal string Read(string path, string stream)
		{
			var result = new StringBuilder();

			try
			{
				IntPtr handle = NativeMethods.CreateFile(
					GetStreamName(path, stream),
					System.IO.FileAccess.Read,
					System.IO.FileShare.None,
					IntPtr.Zero,
					System.IO.FileMode.OpenOrCreate,
					0,
					IntPtr.Zero);

				// A single read of at most 100 bytes, so longer stream content is cut off.
				var numToRead = ((uint)(100));

				var byte_array = new byte[numToRead];
				uint numRead = 0;
				NativeOverlapped nativeOverlapped = new NativeOverlapped();

				NativeMethods.ReadFile(handle, byte_array, numToRead, out numRead, ref nativeOverlapped);

				NativeMethods.CloseHandle(handle);

				// Each byte becomes one char, so only single-byte text comes back unchanged.
				for (int i = 0; i < numRead; i++)
					result.Append((char)byte_array[i]);
			}
			catch { }

			return result.ToString();
		}


		static internal void Write(string path, string stream, string content)
		{
			try
			{
				var handle = NativeMethods.CreateFile(
					GetStreamName(path, stream),
					System.IO.FileAccess.Write,
					System.IO.FileShare.None,
					IntPtr.Zero,
					System.IO.FileMode.Create,
					0,
					IntPtr.Zero);

				var s = new StringBuilder(content);
				NativeOverlapped nativeOverlapped = new NativeOverlapped();
				uint numWritten;
				NativeMethods.WriteFile(handle, s, (uint)s.Length, out numWritten, ref nativeOverlapped);

				NativeMethods.CloseHandle(handle);
			}
			catch { }
		}
	}
}
