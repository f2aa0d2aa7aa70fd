/*
 * Lists five version-check states, from Ready and Running to Failed.
 */
namespace ALVIMEX
{
    public enum VersionCheckerResult
    {
        Ready,
        Running,
        Newer,
        NotNewer,
        Failed
    }
}
