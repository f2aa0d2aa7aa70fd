/*
 * Opens a file in the domain-scoped isolated store, the user store for StorageLocation.User and
 * the machine store otherwise, and reads its full path by reflection.
 */
using System.IO.IsolatedStorage;

namespace ALVIMEX
{
    internal class Storage
        : IsolatedStorageFileStream
    {
        internal Storage(StorageLocation location, string fileName, System.IO.FileMode mode)
            : base(fileName, mode, (location == StorageLocation.User) ? IsolatedStorageFile.GetUserStoreForDomain() : IsolatedStorageFile.GetMachineStoreForDomain())
        {

        }

        internal string Path
        {
            // Reads the private m_FullPath field declared on the direct base type.
            get { return this.GetType().BaseType.GetField("m_FullPath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(this).ToString(); }
        }
    }
}
