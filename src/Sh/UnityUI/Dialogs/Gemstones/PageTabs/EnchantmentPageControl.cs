using System;

namespace Sh.UnityUI.Dialogs.Gemstones.PageTabs
{
/// <summary>
/// The inventory tabs of the enchanting room's panels; showing a tab, by click or by call, tells
/// the panel through OnTabChanged.
/// </summary>
public class EnchantmentPageControl : BaseEnchantmentPageControl<EnchantmentPageControlTab, EnchantmentPageControl.InventoryTab>
{
    public enum InventoryTab
    {
        Weapon,
        Armor,
        Accessories,
        Gemstone,
        GemDust,
        GemScroll,
    }

    public event Action<InventoryTab> OnTabChanged;

    public InventoryTab Tab
    {
        get { return CurrentTab; }
    }

    public override void Init()
    {
        RefreshTabs();
    }

    public void ShowTab(InventoryTab tab)
    {
        TabClickHandler(tab);
    }

    public void ShowStonesTab()
    {
        ShowTab(InventoryTab.Gemstone);
    }

    public void ShowDustTab()
    {
        ShowTab(InventoryTab.GemDust);
    }

    public void ShowScrollsTab()
    {
        ShowTab(InventoryTab.GemScroll);
    }

    protected override void TabClickHandler(InventoryTab tab)
    {
        base.TabClickHandler(tab);
        if (OnTabChanged != null)
        {
            OnTabChanged(tab);
        }
    }
}
}
