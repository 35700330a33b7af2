namespace Sh.UnityUI.Dialogs.Gemstones.PageTabs
{
/// <summary>
/// A tab of the enchanting room's inventory: selected when its tab is the current one.
/// </summary>
public class EnchantmentPageControlTab : BaseEnchantmentPageControlTab<EnchantmentPageControl.InventoryTab>
{
    public override bool Equals(EnchantmentPageControl.InventoryTab type)
    {
        return Type == type;
    }
}
}
