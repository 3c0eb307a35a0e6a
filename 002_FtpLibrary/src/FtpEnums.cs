/*
 * Enumerations for a parsed listing entry's kind, the server system it came from, and the listing
 * format.
 */
namespace FtpLibrary
{
    public enum FtpItemType
    {
        File,
        Directory,
        Symlink
    }

    public enum FtpItemSystem
    {
        Unknown,
        Unix,
        Windows,
        Custom
    }

    public enum FtpListingType
    {
        List
    }
}
