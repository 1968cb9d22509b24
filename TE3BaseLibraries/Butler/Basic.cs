/*
 * Defines a four-value Status enum.
 */
namespace TE3BaseLibraries.Butler
{
    public enum Status
    {
        /// <summary>
        /// Values are implicitly numbered from zero, so Offline is 0 and Error is 3.
        /// </summary>
        Offline, Online, NotAuthenticated, Error
    }
}
