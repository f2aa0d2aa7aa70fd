/*
 * Enumerates two storage locations, User and Machine, with default values 0 and 1.
 */
namespace ALVIMEX
{
    internal enum StorageLocation
    {
        User,
        Machine
    }
}
