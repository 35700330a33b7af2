/*
 * One cell of the squad-creation carousel, showing either a unit slot or a hero slot depending on
 * its data. For a unit it wires drag, drop and click handling and shows the battle class icon. It
 * keeps the fighter stat current by subscribing to the unit's stat changes, and drops that
 * subscription again on re-init, Clear and destroy. Clicking a filled slot opens a unit info
 * dialog listing every unit in the owning carousel, so SetOwner must be called first.
 * SetRefreshAction registers a callback that runs when that dialog closes.
 */
using System;
using System.Linq;
using Sh.Dialogs.Coop;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.GuiSystem;
using Sh.UI;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log.Logger;

namespace Sh.Dialogs.Coop
{
  public class CoopCreateSquadUnitCarouselItem : CarouselItem<CoopCreateSquadUnitCarouselItemData>
  {
    [SerializeField] private UnitSlot _slot;
    [SerializeField] private GameObject _classContainer;
    [SerializeField] private Image _classImage;
    [SerializeField] private GameObject _unitContainer;

    [SerializeField] private RectTransform _heroContainer;
    [SerializeField] private HeroSlotView _heroSlotPrefab;
    
    public override CoopCreateSquadUnitCarouselItemData Data { get; protected set; }

    private Action _onRefresh;
    private CoopCreateSquadCarousel _carousel;

    private Unit _cachedUnit;

    public void SetOwner(CoopCreateSquadCarousel carousel)
    {
      this._carousel = carousel;
    }

    public override void Init(CoopCreateSquadUnitCarouselItemData data)
    {
      // Unsubscribes from the previously cached unit before Data changes. Without this, a reused
      // item would keep updating from the old unit's stats.
      UnSubscribeStatsChanged();
      Data = data;

      if (Data.IsUnitOrUnitSlot())
      {
        _cachedUnit = Data.GetUnitData().GetUnit();
        _slot.Init(_cachedUnit, UnitSlot.UnitSlotType.WorkersContainerView, false);
        _slot.SetDropAction((a, b) => data.GetUnitData().DropAction.Invoke(a, b));

        // An empty slot shows the add-worker prompt, hides the class icon and cannot be dragged.
        if (_cachedUnit == null)
        {
          _slot.ShowAddWorker(true);
          _classContainer.gameObject.SetActive(false);
          _slot.SetDraggable(false);
        }
        else
        {
          InitBattleClass();
          UpdateStats();
          _slot.SetDraggable(true);
          _cachedUnit.GetStats().OnChanged.Add(UpdateStats);
        }

        _slot.SetClickAction(ShowUnitDialog);
      }
      else if (Data.IsHero())
      {
        _cachedUnit = null;
        // Old hero views are destroyed before the new one is instantiated, so re-initialising
        // never stacks hero views.
        UIUtils.DestroyChildren(_heroContainer.transform);
        var view = Instantiate(_heroSlotPrefab, _heroContainer);
        var viewModel = new DefaultHeroSlotViewModel(Data.GetHero().Hero, HeroSlotGeometryType.CreateSquad);
        viewModel.SetFontSize(HeroSlotFontSize.VeryLarge);
        viewModel.SetOpenMutableDialogOnClickHandler(Data.GetHero().Manager);
        view.SetViewModel(viewModel);
      }
      else
      {
        Log.Error("CoopCreateSquadUnitCarouselItemData.Init wrong data");
      }

      // When the data is neither a unit nor a hero, both containers end up hidden.
      _unitContainer.SetActive(Data.IsUnitOrUnitSlot());
      _heroContainer.gameObject.SetActive(Data.IsHero());
    }

    public void SetRefreshAction(Action onRefresh)
    {
      this._onRefresh = onRefresh;
    }

    private void UpdateStats()
    {
      _slot.SetStatValue(UnitStat.FIGHTER);
    }

    private void ShowUnitDialog(int slotId)
    {
      var unit = Data.GetUnitData().GetUnit();
      if (unit != null)
      {
        var dialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
        // The dialog's unit list is the non-null unit of every unit entry in the owning carousel,
        // so heroes and empty slots are left out.
        var units = this._carousel.GetDataList()
          .Where(data => data.IsUnitOrUnitSlot())
          .Select(d => d.GetUnitData().GetUnit())
          .Where(u => u != null).ToList();
        dialog.Init(unit, units);
        if (_onRefresh != null)
        {
          dialog.AddCloseCallback(_onRefresh);
        }
      }
    }

    private void InitBattleClass()
    {
      // The battle class comes from the unit's proto entry. NONE hides the icon instead of looking
      // up a sprite.
      UnitEntry entry = OfflineUnitGenerator.UnitToProto(Data.GetUnitData().GetUnit());
      var type = UnitEntryHelper.GetBattleClass(entry);
      
      if (type == BattleClassType.NONE)
      {
        _classContainer.SetActive(false);
        return;
      }

      var battleClass = DataHelper.GetBattleClass(type);

      _classImage.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(battleClass.Icon);
      _classContainer.SetActive(true);
    }

    public override void Clear()
    {
      _slot.Init(null, UnitSlot.UnitSlotType.WorkersContainerView, false);
      UnSubscribeStatsChanged();
    }

    private void OnDestroy()
    {
      UnSubscribeStatsChanged();
    }

    private void UnSubscribeStatsChanged()
    {
      // Skipped when no unit is cached or when Game.Instance is null.
      if (Game.Instance != null && _cachedUnit != null)
      {
        _cachedUnit.GetStats().OnChanged.Remove(UpdateStats);
      }
    }
  }
}
