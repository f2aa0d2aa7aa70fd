/*
 * Writes text to an isolated-storage file, creating it or truncating an existing one.
 */
namespace ALVIMEX
{
    internal class StorageWriterStream : System.IO.StreamWriter
    {
        internal StorageWriterStream(StorageLocation location, string fileName)
            : base(new Storage(location, fileName, System.IO.FileMode.Create))
        {

        }
    }
}
