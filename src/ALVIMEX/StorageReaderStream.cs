/*
 * Reads text from an isolated-storage file opened with FileMode.Open and exposes its full path.
 */
namespace ALVIMEX
{
    internal class StorageReaderStream: System.IO.StreamReader
    {
        internal StorageReaderStream(StorageLocation location, string fileName)
            : base(new Storage(location, fileName, System.IO.FileMode.Open))
        {

        }

        internal string Path
        {
            // BaseStream is the Storage built in the constructor.
            get { return (BaseStream as Storage).Path; }
        }
    }
}
