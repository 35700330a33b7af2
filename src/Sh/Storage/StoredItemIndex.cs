namespace Sh.Storage
{
    /// <summary>
    /// Index of an item in the storage; new items get the highest index plus one. Items that are
    /// not stored (candidates built for display) have Invalid.
    /// </summary>
    public enum StoredItemIndex
    {
        Invalid = -1
    }
}
