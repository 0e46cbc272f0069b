/*
 * Declares the nested Directory/File item kind that the tests convert to and from the core enum.
 */
namespace SeamlessUpdater.Common.Functions;

public static class Fetcher
{
    public enum ItemType
    {
        Directory,
        File,
    }
}
