/*
 * Core Directory/File enum with the same members as Fetcher.ItemType.
 */
namespace SeamlessUpdater.Core;

public enum ItemType
{
    Directory,
    File,
}
