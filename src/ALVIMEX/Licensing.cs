namespace ALVIMEX
{
    /// <summary>
    /// Licence state of the program. No licence key exists for it, so it stays unlicensed and the
    /// licensed features stay locked.
    /// </summary>
    internal static class Licensing
    {
        private const string STREAM = "lila";

        /// <summary>
        /// Set by the start arguments; skips reading and writing the hidden licence data.
        /// </summary>
        internal static bool IgnoreLicense { get; set; }

        /// <summary>
        /// Licence data as last read from a data file's alternate stream.
        /// </summary>
        private static string _HiddenLicenseData = string.Empty;

        internal static bool Licensed
        {
            get { return false; }
        }

        /// <summary>
        /// Reads the licence data hidden in the file's alternate stream.
        /// </summary>
        internal static void CheckHiddenLicenseData(string path)
        {
            if (IgnoreLicense || path == null)
                return;
            var data = LiLA.AlternateFileStreamAccess.Read(path, STREAM);
            if (data.Length > 0)
                _HiddenLicenseData = data;
        }

        /// <summary>
        /// Writes the licence data back into the saved file's alternate stream.
        /// </summary>
        internal static void SaveHiddenLicenseData(string path)
        {
            if (IgnoreLicense || path == null || _HiddenLicenseData.Length == 0)
                return;
            LiLA.AlternateFileStreamAccess.Write(path, STREAM, _HiddenLicenseData);
        }
    }
}
