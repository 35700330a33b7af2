/*
 * Builds a grid of shop tiles for crusade spells or mercenaries inside _container and keeps a
 * diamond counter current. Init must run before anything else: it stores the crusade manager,
 * subscribes to resource changes and pushes the current diamond count, and OnDestroy unsubscribes.
 * ShowSpells and ShowMercenaries clear the container, then add a header for each category followed
 * by rows of four tiles, padding the last row with empty tiles. Clicking a spell opens a tooltip
 * whose purchase button checks diamonds, shows the wait overlay and rebuilds the spell list after
 * the purchase. Clicking a mercenary opens an info dialog and moves the diamond panel onto it.
 */
using System;
using System.Linq;
using Sh.Crusade;
using Sh.Settings;
using Sh.UI;
using Logger = Sh.Utils.Log.Logger;
using UnityEngine;
using Object = UnityEngine.Object;

#pragma warning disable SH002

namespace Sh.UnityUI
{
  public class CrusadeShopDialog : BaseDialog
  {
    [SerializeField] private CrusadeShopItem _itemPrefab;
    [SerializeField] private GameObject _emptyItemPrefab;
    [SerializeField] private CrusadeShopCategoryItem _categoryItemPrefab;
    [SerializeField] private GameObject _rowItemPrefab;
    [SerializeField] private RectTransform _container;
    [SerializeField] private GameObject _waitContent;
    [SerializeField] private UnityEngine.UI.Text _title;

    [SerializeField] private UnityUI.ProgressBars.ResourceProgressBar _diamonds;

    private CrusadeEntityManager _crusade;
    /// <summary>
    /// Row width shared by both build loops and FillRowWithEmptyItems, so every finished row holds
    /// exactly this many children.
    /// </summary>
    private const int _itemsPerRow = 4;

    public void Init(CrusadeEntityManager crusade)
    {
      _crusade = crusade;

      _crusade.ResourceChanged += OnResourceChanged;
      // Pushes the current diamond count once, so the bar is correct before any change event
      // arrives.
      OnResourceChanged(ResourceType.DIAMOND, _crusade.GetResource(ResourceType.DIAMOND));
    }

    private void OnDestroy()
    {
      // _crusade stays null if Init was never called, so there is nothing to unsubscribe from.
      if (_crusade != null)
      {
        _crusade.ResourceChanged -= OnResourceChanged;
      }
    }

    public void ShowSpells()
    {
      _title.text = Localization.Get("LID.Crusade.Category.Spells.Title");
      // Old content is cleared first, so switching between spells and mercenaries, or rebuilding
      // after a purchase, never stacks two lists.
      UIUtils.DestroyChildren(_container);
      var categoriesSettings = _crusade.Shop.GetSpellShopSettings().CategoriesList;
      foreach (var category in categoriesSettings)
      {
        var categoryItem = Object.Instantiate(_categoryItemPrefab);
        categoryItem.gameObject.SetActive(true);
        categoryItem.transform.SetParent(_container);
        categoryItem.transform.localScale = Vector3.one;
        categoryItem.Init(category.CategoryName);

        var row = CreateRow();
        foreach (var settingsSpell in category.SpellsList)
        {
          // Settings entries with no matching shop entry are skipped with a warning, so a category
          // can end up with fewer tiles than its settings list.
          if (!_crusade.Shop.Spells.ContainsKey(settingsSpell.Id))
          {
            Logger.Warning("No matching spellItem for setting slotId = " + settingsSpell.Id);
            continue;
          }

          var spellItem = _crusade.Shop.Spells[settingsSpell.Id];
          // A row is attached to the container only when it is full or the category ends, so tiles
          // keep settings order; for example, 6 spells give one full row, then a row of 2 real and
          // 2 empty tiles.
          if (row.transform.childCount >= _itemsPerRow)
          {
            row.transform.SetParent(_container);
            row.transform.localScale = Vector3.one;
            row = CreateRow();
          }
          var item = Object.Instantiate(_itemPrefab);
          item.gameObject.SetActive(true);
          item.transform.SetParent(row.transform);
          item.transform.localScale = Vector3.one;
          item.InitSpell(_crusade, spellItem, () => SpellClicked(spellItem));
        }
        // This also gives a category with no valid entries a single row of four empty tiles.
        FillRowWithEmptyItems(row.transform);
        row.transform.SetParent(_container);
        row.transform.localScale = Vector3.one;
      }
    }

    public void ShowMercenaries()
    {
      _title.text = Localization.Get("LID.Crusade.Category.Mercenaries.Title");
      UIUtils.DestroyChildren(_container);
      var categoriesSettings = _crusade.Shop.GetMercenaryShopSettings().CategoriesList;
      foreach (var category in categoriesSettings)
      {
        var categoryItem = Object.Instantiate(_categoryItemPrefab);
        categoryItem.gameObject.SetActive(true);
        categoryItem.transform.SetParent(_container);
        categoryItem.transform.localScale = Vector3.one;
        categoryItem.Init(category.CategoryName);

        var row = CreateRow();
        foreach (var settingsEntry in category.SlotsList)
        {
          if (!_crusade.Shop.Mercenaries.ContainsKey(settingsEntry.SlotId))
          {
            Logger.Warning("No matching mercenaryEntry for setting slotId = " + settingsEntry.SlotId);
            continue;
          }

          var mercEntry = _crusade.Shop.Mercenaries[settingsEntry.SlotId];
          if (row.transform.childCount >= _itemsPerRow)
          {
            row.transform.SetParent(_container);
            row.transform.localScale = Vector3.one;
            row = CreateRow();
          }
          var item = Object.Instantiate(_itemPrefab);
          item.gameObject.SetActive(true);
          item.transform.SetParent(row.transform);
          item.transform.localScale = Vector3.one;
          item.InitMercenary(_crusade, mercEntry, () => MercClicked(mercEntry));
        }
        FillRowWithEmptyItems(row.transform);
        row.transform.SetParent(_container);
        row.transform.localScale = Vector3.one;
      }
    }

    private void FillRowWithEmptyItems(Transform rowItem)
    {
      // With four or more children the count is zero or negative, and the loop adds nothing.
      var itemsCount = _itemsPerRow - rowItem.childCount;
      for (var i = 0; i < itemsCount; i++)
      {
        var emptiItem = Object.Instantiate(_emptyItemPrefab);
        emptiItem.gameObject.SetActive(true);
        emptiItem.transform.SetParent(rowItem.transform);
        emptiItem.transform.localScale = Vector3.one;
      }
    }

    private void MercClicked(CrusadeMercenaryShopItem shopItem)
    {
      var dialog = Main.Instance.GuiManager.ShowDialog<CrusadeMercenaryInfoDialog>();
      // The panel is reparented onto the info dialog so the diamond count stays visible above it;
      // DockResourcesPanelToDialog moves it back to this dialog.
      DockResourcesPanelTo(dialog.transform);
      dialog.Init(_crusade, shopItem, this);
    }

    public void DockResourcesPanelToDialog()
    {
      DockResourcesPanelTo(transform);
    }

    private void DockResourcesPanelTo(Transform parent)
    {
      // anchoredPosition is reset after reparenting so the panel sits at the new parent's anchor
      // instead of keeping its old offset.
      _diamonds.transform.SetParent(parent);
      ((RectTransform) _diamonds.transform).anchoredPosition = Vector2.zero;
    }

    private void SpellClicked(CrusadeSpellShopItem shopItem)
    {
      var tooltip = Main.Instance.GuiManager.ShowTooltip<UnityUI.Dialogs.SpellFactories.
        SpellFactoryInfoTooltip>(this, Vector3.zero);
      // Defaults for a spell not yet bought: quantity 0 and grade 1, unless the settings hold a
      // grade for the current throne level.
      var quantity = 0;
      var grade = 1;

      var serverSpell = _crusade.Spells.GetPurchasedSpell(shopItem.SpellId);
      if (serverSpell != null)
      {
        quantity = serverSpell.Count;
        grade = serverSpell.Grade;
      }
      else
      {
        var settingsSpell = DataHelper.Crusade.GetSpell(shopItem.SpellId);

        // Get grade, which corresponds to throne level
        var gradeSettings = settingsSpell.GradesList.FirstOrDefault(g => _crusade.ThroneLevel == g.Throne);
        // Without a grade entry whose throne exactly equals the throne level, the grade stays at
        // 1.
        if (gradeSettings != null)
        {
          grade = gradeSettings.Grade_;
        }
      }
      // The last argument enables buying only while the item is not sold out.
      tooltip.Init(shopItem, quantity, grade, !shopItem.IsSoldOut());
      tooltip.SetBackgroundColor(new Color(0, 0, 0, 0.75f));

      var purchaseButton = tooltip.GetPurchaseButton();
      purchaseButton.SetHandler(() =>
      {
        var priceInDiamonds = shopItem.GetPriceInDiamonds();
        // Items priced at 0 or less skip the diamond check; when diamonds are short the checker
        // shows its own dialog, and the empty callback means nothing follows.
        if (priceInDiamonds > 0)
        {
          var checkerCase = Checkers.CheckerCaseFactory.CreateForHasEnoughResources(_crusade, 
            new ResourcesCollection(ResourceType.DIAMOND, priceInDiamonds));
          if (!Checkers.ComplexChecker.CheckAndShowDialog(checkerCase, () => { }))
          {
            return;
          }          
        }

        tooltip.Hide();
        // The wait overlay stays on until BuySpell's callback, which then rebuilds the grid
        // through ShowSpells so counts and sold-out states are refreshed.
        SetPurchaseState(true);
        _crusade.Shop.BuySpell(shopItem, () =>
        {
          SetPurchaseState(false);
          ShowSpells();
        });
      });

      // Move resources panel to top - it can be overlapped by tooltip in some cases
      _diamonds.transform.SetAsLastSibling();
    }

    /// <summary>
    /// Returns an unparented row; callers parent it only once it is filled.
    /// </summary>
    private GameObject CreateRow()
    {
      var row = Object.Instantiate(_rowItemPrefab);
      row.gameObject.SetActive(true);
      return row;
    }

    public void SetPurchaseState(bool isPurchasing)
    {
      _waitContent.SetActive(isPurchasing);
    }

    private void OnResourceChanged(ResourceType resType, int value)
    {
      if (resType != ResourceType.DIAMOND)
      {
        return;
      }
      // The same value is passed for both arguments, so the bar is drawn as full and shows the
      // count.
      _diamonds.SetProgress(value, value);
    }

    public void DiamondsClicked()
    {
      _crusade.OpenShop();
    }
  }
}
