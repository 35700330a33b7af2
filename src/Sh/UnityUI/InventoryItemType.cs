namespace Sh.UnityUI
{
    /// <summary>
    /// The kind of an inventory item: an equipment slot's kind, a chest or a craft piece.
    /// </summary>
    public enum InventoryItemType
    {
        None,
        Weapon,
        Armor,
        Supply1,
        Supply2,
        Supply3,
        Chest,
        CraftPiece,
    }
}
