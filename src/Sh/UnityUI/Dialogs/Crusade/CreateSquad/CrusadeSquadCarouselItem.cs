/*
 * Shows one squad carousel entry as either a hero slot or a unit slot, with Init choosing the path
 * from the data. The unit path subscribes to the unit's stat changes. Re-Init, Clear and OnDestroy
 * remove that subscription, because items are reused for other data. Clicking a unit opens its
 * info dialog with the owner carousel's units and runs the refresh callback when the dialog
 * closes.
 */
using System;
using System.Linq;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode;
using Sh.Settings;
using Sh.Units;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    public class CrusadeSquadCarouselItem : CarouselItem<CrusadeSquadUnitCarouselItemData>
    {
        [SerializeField]
        private UnitSlot _slot = null;

        [SerializeField]
        private GameObject _classContainer = null;

        [SerializeField]
        private Image _classImage = null;

        [SerializeField]
        private GameObject _unitGameObject = null;

        [SerializeField]
        private HeroSlotView _heroPrefab = null;

        [SerializeField]
        private RectTransform _heroSlotParent = null;

        public override CrusadeSquadUnitCarouselItemData Data { get; protected set; }

        private Action _onRefresh;
        private CrusadeSquadCarousel _carousel;

        private Unit _cachedUnit;
        private HeroSlotView _heroSlot;

        public void SetOwner(CrusadeSquadCarousel carousel)
        {
            _carousel = carousel;
        }

        public override void Init(CrusadeSquadUnitCarouselItemData data)
        {
            // Drops the subscription to the previous unit before Data is replaced; otherwise that
            // unit's stat changes would keep updating this slot.
            UnsubcribeStatsChanged();

            Data = data;

            if (data.IsHero())
                InitAsHero();
            else
                InitAsUnit();
        }
        
        private void InitAsHero()
        {
            _cachedUnit = null;

            // The hero view is created on first use and reused by later hero Inits.
            if (_heroSlot == null)
                _heroSlot = Instantiate(_heroPrefab, _heroSlotParent, false);

            UI.UIUtils.SetAnchorsToCenter(_heroSlot.GetComponent<RectTransform>());
            _heroSlot.SetViewModel(new DefaultHeroSlotViewModel(Data.GetHeroData().Hero, HeroSlotGeometryType.BattleInfoPanel)
                .SetFontSize(HeroSlotFontSize.VeryLarge)
                .SetOpenMutableDialogOnClickHandler(Data.GetHeroData().Manager));

            _heroSlotParent.gameObject.SetActive(true);
            _unitGameObject.SetActive(false);
        }
        
        private void InitAsUnit()
        {
            _heroSlotParent.gameObject.SetActive(false);
            _unitGameObject.SetActive(true);

            _cachedUnit = Data.GetUnitData().GetUnit();
            _slot.Init(_cachedUnit, UnitSlot.UnitSlotType.WorkersContainerView, false);
            _slot.SetDropAction(Data.GetUnitData().DropAction);

            // An empty unit slot shows the add-worker prompt, hides the class icon and cannot be
            // dragged.
            if (_cachedUnit == null)
            {
                _slot.ShowAddWorker(true);
                _classContainer.gameObject.SetActive(false);
                _slot.SetDraggable(false);
            }
            else
            {
                InitBattleCalss();

                UpdateStats();
                _slot.SetDraggable(true);

                // Paired with UnsubcribeStatsChanged, which removes the handler through
                // _cachedUnit.
                _cachedUnit.GetStats().OnChanged.Add(UpdateStats);
            }

            _slot.SetClickAction(slotId => ShowUnitDialog(slotId));
        }

        public void SetRefreshAction(Action onRefresh)
        {
            _onRefresh = onRefresh;
        }

        private void UpdateStats()
        {
            _slot.SetStatValue(UnitStat.FIGHTER);
        }


        /// <summary>
        /// Only slots holding a unit open the dialog; empty slots do nothing.
        /// </summary>
        private void ShowUnitDialog(int slotId)
        {
            var unit = Data.GetUnitData().GetUnit();

            if (unit != null)
            {
                // The crusade style is removed while the info dialog is open and pushed back when
                // it closes.
                Main.Instance.GuiManager.Styles.PopStyle(StyleType.Crusade);
                var dialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
                dialog.AddCloseCallback(() =>
                {
                    Main.Instance.GuiManager.Styles.PushStyle(StyleType.Crusade);
                });

                // Needs SetOwner to have been called; heroes and empty slots are left out of the
                // list given to the dialog.
                var units = _carousel.GetDataList().Select(d =>
                    d.IsUnitOrUnitSlot() ? d.GetUnitData().GetUnit() : null).Where(u => u != null).ToList();

                dialog.Init(unit, units);
                if (_onRefresh != null)
                    dialog.AddCloseCallback(_onRefresh);
            }
        }
        
        /// <summary>
        /// The battle class is read from the unit converted to its proto entry; NONE hides the
        /// class icon.
        /// </summary>
        private void InitBattleCalss()
        {
            UnitEntry entry = OfflineUnitGenerator.UnitToProto(Data.GetUnitData().GetUnit());
            BattleClassType battleClassType = UnitEntryHelper.GetBattleClass(entry);
            if (battleClassType == BattleClassType.NONE)
            {
                _classContainer.SetActive(false);
                return;
            }

            BattleClass battleClass = DataHelper.GetBattleClass(battleClassType);
            _classImage.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(battleClass.Icon);
            _classContainer.SetActive(true);
        }
        
        /// <summary>
        /// Empties the slot view and drops the stat subscription when the carousel releases this
        /// item.
        /// </summary>
        public override void Clear()
        {
            _slot.Init(null, UnitSlot.UnitSlotType.WorkersContainerView, false);
            UnsubcribeStatsChanged();
        }

        private void OnDestroy()
        {
            UnsubcribeStatsChanged();
        }

        private void UnsubcribeStatsChanged()
        {
            // Skipped when Game.Instance is null or when no unit was subscribed.
            if (Game.Instance != null && _cachedUnit != null)
                _cachedUnit.GetStats().OnChanged.Remove(UpdateStats);
        }
    }
}
