/*
 * Upgrade dialog for a workshop room. It compares the craft rules of the current grade with those
 * of the next grade. It shows both fighter value ranges and the locked slots for rarities that
 * only the next grade adds. At the top grade, with no next rules, the current rules stand in, so
 * both ranges match and no rarity is shown.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.Settings;
using Sh.UnityUI.Craft;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
  public class WorkshopRoomUpgradeDialog : BaseUpgradeRoomDialog
  {
    [SerializeField] private Text _roomDescription;
    [SerializeField] private GameObject _craftElementPanel;
    [SerializeField] private List<CraftDialog.RarityToSelectCraftElement> _craftElements;
    [SerializeField] private Text _fighterValueRangeCurrent;
    [SerializeField] private Text _fighterValueRangeAfterUpgrade;

    private CraftRules _currentGradeCraftRules;
    private CraftRules _nextGradeCraftRules;
    
    protected override void InitUpgradeRoom()
    {
      _roomDescription.text = Localization.Get(room.Room.LongDescription);
      _currentGradeCraftRules = DataHelper.Craft.GetCraftRules(room.Room.Id, room.Room.Grade);
      _nextGradeCraftRules = DataHelper.Craft.GetCraftRules(room.Room.Id, room.Room.Grade + 1);
      
      // Taken before the fallback, so it always comes from the current grade.
      CraftRules.Types.CraftElementGroup currentGradeCraftElementGroup = _currentGradeCraftRules.ElementGroupsList[0];
      if (_nextGradeCraftRules == null)
      {
        _nextGradeCraftRules = _currentGradeCraftRules;
      }
      CraftRules.Types.CraftElementGroup nextGradeCraftElementGroup = _nextGradeCraftRules.ElementGroupsList[0];
      _fighterValueRangeCurrent.text = GetSuitableFighterRange(currentGradeCraftElementGroup);
      _fighterValueRangeAfterUpgrade.text = GetSuitableFighterRange(nextGradeCraftElementGroup);
      InitRarities(currentGradeCraftElementGroup, nextGradeCraftElementGroup);
    }

    /// <summary>
    /// Lowest minimum to highest maximum over the group's elements. Example: 1–4 and 3–8 give "1 -
    /// 8".
    /// </summary>
    private static string GetSuitableFighterRange(CraftRules.Types.CraftElementGroup craftElementGroup)
    {
      int min = int.MaxValue;
      int max = int.MinValue;
      foreach (CraftRules.Types.CraftElement craftElement in craftElementGroup.ElementsList)
      {
        if (min > craftElement.SuitableFighterValue.Min)
        {
          min = craftElement.SuitableFighterValue.Min;
        }

        if (max < craftElement.SuitableFighterValue.Max)
        {
          max = craftElement.SuitableFighterValue.Max;
        }
      }

      return $"{min} - {max}";
    }

    private void InitRarities(CraftRules.Types.CraftElementGroup currentGradeCraftElementGroup,
      CraftRules.Types.CraftElementGroup nextGradeCraftElementGroup)
    {
      bool upgradeAvailable = false;
      // Only rarities listed in the serialized element buttons are considered.
      foreach (CraftDialog.RarityToSelectCraftElement button in _craftElements)
      {
        CraftRules.Types.CraftElement currentCraftElement =
          currentGradeCraftElementGroup.ElementsList.FirstOrDefault(element => element.Rarity == button.Rarity);
        CraftRules.Types.CraftElement upgradeCraftElement =
          nextGradeCraftElementGroup.ElementsList.FirstOrDefault(element => element.Rarity == button.Rarity);
        // Any rarity the next grade lacks is hidden, whether or not the current grade has it.
        if ((currentCraftElement == null && upgradeCraftElement == null) || upgradeCraftElement == null)
        {
          button.Slot.gameObject.SetActive(false);
          continue;
        }

        // Example: the current grade offers Common and Rare and the next adds Epic. Only the Epic
        // slot is shown, and it is locked.
        if (currentCraftElement == null)
        {
          upgradeAvailable = true;
          button.Slot.Init(button.Rarity, true, OnSlotClicked, 1f);
          button.Slot.SetLocked(true);
        }
        else
        {
          // Rarities already available now are hidden, since the upgrade does not change them.
          button.Slot.gameObject.SetActive(false);
        }
      }
      
      // The panel appears only if at least one rarity is newly unlocked by the upgrade.
      _craftElementPanel.gameObject.SetActive(upgradeAvailable);
    }

    private void OnSlotClicked(Rarity rarity)
    {
    }
  }
}
