/*
 * Keeps one static item-info dialog open at a time and pairs the shown item with an equipped item
 * of the same type for comparison. The unit's item list comes from SetItemsList and is cleared by
 * ResetItemsList. With no list, or when the item is already equipped, no alternative is passed.
 */
using System.Collections.Generic;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.UnityUI {
  public class UIItemInfoController {
    private static IList<InventoryItem> unitItems;
    private static ItemsInfoDialog currentDialog;
    
    public static void ShowItemInfo(InventoryItem item) {
      if (currentDialog != null) {
        // Force-hides the earlier dialog, so opening another item replaces it.
        currentDialog.Hide(forceHide: true);  
      }

      currentDialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
      currentDialog.Init(item, GetAlternativeitem(item));
    }

    private static InventoryItem GetAlternativeitem(InventoryItem inventoryItem) {
      if (inventoryItem.IsEquipmentOnUnit()) {
        return null;
      }
      
      if (unitItems == null) {
        return null;
      }

      // Returns the first non-empty unit item whose equipment type matches.
      foreach (var unitItem in unitItems) {
        if (unitItem.GetEquipmentType() == inventoryItem.GetEquipmentType() &&
            !unitItem.IsEmpty()
           ) {
          return unitItem;
        }
      }

      return null;
    }

    public static void SetItemsList(IList<InventoryItem> list) {
      unitItems = list;
    }
    
    public static void ResetItemsList() {
      unitItems = null;
    }
  }
}
