/*
 * Shows a unit's detail panel (portrait, health, class values, parameters, equipment slots,
 * storage drawer and timers) for an owned unit, a coop battle unit or a crusade mercenary. Every
 * public entry point wraps its units in IUnitInfoContentInitializer objects and funnels into the
 * private Init, which stores the list and context and calls InitView on the chosen wrapper.
 * InitView calls back into InitWithUnit, InitWithCoopUnit or InitWithMercenary. Stat and item
 * change events are routed through the current wrapper, and the wrapper feeds RefreshStats and
 * RefreshItems. Switching units or destroying the dialog runs Dispose, which undoes subscriptions,
 * the portrait render texture and the progress coroutines.
 */
#pragma warning disable 108
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Battle;
using Sh.Coop;
using Sh.Coop.BattleMap;
using Sh.Crusade;
using Sh.Units;
using Sh.UI;
using Sh.UI.DebugPanels;
using Sh.UnityUI.Dialogs.UnitInfo;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils.Log;
using Sh.UnityUI.GuiSystem;
using Sh.Units.Stats;
using Sh.Animations;
using Sh.Rooms;
using Sh.Rooms.HelpingComponents;
using Sh.ServerInteraction;
using Sh.Units.Power;
using Sh.Heroes;
using Sh.Audio;
using Sh.Settings;
using Sh.Storage;
using Sh.Utils;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;
using BattleUnit = Sh.Battle.BattleUnit;

namespace Sh.UnityUI
{
	public class UnitInfoDialog : BaseDialog, ILivingRoomStateHolderListener
	{
		[SerializeField]
		private RectTransform _unitInfoContainer;
		[SerializeField]
		private ScrollRect _statScroll;
		[SerializeField]
		private VerticalLayoutGroup _classesContainer;
		[SerializeField]
		private VerticalLayoutGroup _parametersContainer;
		[SerializeField]
		private RectTransform _parametersTooltipTransform;
		[SerializeField]
		private Text _powerValue;
		[SerializeField]
		private RawImage _animationImage;
		[SerializeField]
		private InputField _unitName;
		[SerializeField]
		private ValueProgressBar _healthProgress;
		[SerializeField]
		private List<InventoryItem> _inventoryItems;
		[SerializeField]
		private Image _storageOpenImage;
		[SerializeField]
		private Image _storageCloseImage;
		[SerializeField]
		private GameObject _storage;
		[SerializeField]
		private RectTransform _inventoryContainer;
		[SerializeField]
		private InventoryPageControl _inventoryManagement;
		[SerializeField]
		private UnitParametersBlockBuilder _parametersBlockBuilder;
		[SerializeField]
		private PotentialSlot _potentialSlotPrefab;
		[SerializeField]
		private ClassesSlot _classesSlotPrefab;
		[SerializeField]
		private DragItemBase _unitItemsRecipient;
		[SerializeField]
		private DragItemBase _storageItemsRecipiient;
		[SerializeField]
		private Button _unitInfoButton;
		[SerializeField]
		private SelectUnitPanel _selectUnitPanel;
		[SerializeField]
		private Button _debugChangeStatsButton;
		[SerializeField]
		private RectTransform _changeStatRectTransform;
		[SerializeField]
		private StorageItemBattleTypeFilterElement _storageItemBattleTypeFilter;

		[SerializeField]
		private RectTransform _abilitiesContainer;
		[SerializeField]
		private GameObject _mercHint;
		[SerializeField]
		private UnitResurrectionContent _resurrectionContent;
		[Header("Progress"), SerializeField]
		private Progress _trainingProgress;
		[SerializeField]
		private Progress _breedingCooldownProgress;
		[SerializeField]
		private Progress _pregnancyProgress;

		/// <summary>
		/// Starts true, so the storage drawer counts as open until the first HideInventory;
		/// ShowInventory and HideInventory return early when this already matches the request.
		/// </summary>
		private bool _inventoryShown = true;

		/// <summary>
		/// Wrapper for the unit currently displayed; it is one element of _units, and every stat,
		/// item and animation call is forwarded to it.
		/// </summary>
		private IUnitInfoContentInitializer _unit;
		private IList<IUnitInfoContentInitializer> _units;
		/// <summary>
		/// Kept only for coop dialogs, so OnDestroy can dispose each coop unit view it was given.
		/// </summary>
		private IList<ICoopUnitInfoView> _coopUnits;

		private UnitAccessoriesSlots _accessories;

		private ChangeStatsUnitPanel _changeStatsPanel;

		/// <summary>
		/// The three progress routine handles are stored so StopAllProgresses and OnBeginPregnancy
		/// can stop them. Each routine sets its own handle back to null when it ends.
		/// </summary>
		private IEnumerator _trainingProgressRoutined;
		private IEnumerator _breedingCooldownProgressRoutined;
		private IEnumerator _pregnancyProgressRoutined;

		/// <summary>
		/// Pending routine that disables the stat scroll once its content is back at the top; it is
		/// cancelled whenever a newer scroll check runs.
		/// </summary>
		private Coroutine _disableScrollCoroutine;

		/// <summary>
		/// Recomputed per unit in InitWithUnit. While false, filter events and filter visibility
		/// changes are ignored.
		/// </summary>
		private bool _battleFilterAvailable;
		private UnitInfoDialogContext _context;

		public Unit Unit { get; private set; }

		/// <summary>
		/// Set by RefreshStats and cleared at the end of the next frame's scroll check, so Update
		/// schedules a layout check after stats are rebuilt.
		/// </summary>
		private bool _isDirty;

		public event Action<bool> OnStorageOpenStateChanged;

		private PotentialSlot _potentialSlot;
		public event Action OnDialogInitComplete;

		private StyleType _style;

		private void Awake()
		{
			// The style active on creation is popped here and pushed back in OnDestroy, so the two
			// calls stay paired over the dialog's lifetime.
			_style = Main.Instance.GuiManager.Styles.GetCurrentStyle();
			if (_style != StyleType.Default)
			{
				Main.Instance.GuiManager.Styles.PopStyle(_style);
			}
		}

		private void OnEnable()
		{
			// Subscribed while enabled and removed in OnDisable, so a disabled dialog receives no
			// filter changes.
			_storageItemBattleTypeFilter.OnFilterChanged += BattleTypeFilterChanged;
		}
		
		private void OnDisable()
		{
			_storageItemBattleTypeFilter.OnFilterChanged -= BattleTypeFilterChanged;
		}

		private void BattleTypeFilterChanged(BattleClassType? type)
		{
			if (!_battleFilterAvailable)
			{
				return;
			}

			_inventoryManagement.SetBattleTypeFilter(type);
		}

		private void ToggleFilterVisibility(bool visible)
		{
			if (!_battleFilterAvailable)
			{
				return;
			}

			// The filter's buttons are collapsed before the filter object is hidden, so it
			// reappears in its collapsed state.
			if (!visible)
			{
				_storageItemBattleTypeFilter.ToggleButtonsVisibility(false);
			}
			_storageItemBattleTypeFilter.gameObject.SetActive(visible);
		}

		private void CenterUnitView()
		{
			// Moves the info block to x = -130 while keeping its current y, and centres the unit
			// selector; used only for coop and crusade dialogs.
			_unitInfoContainer.anchoredPosition = new Vector2(-130, _unitInfoContainer.anchoredPosition.y);
			_selectUnitPanel.Center();
		}

		public void Init(Unit unit)
		{
			// A working unit is shown together with every unit in its current room, so the
			// selector can page through room mates; an idle unit gets a one-element list.
			IList<Unit> units = unit.GetWorker().Working ? unit.GetWorker().CurrentWorkingRoom.ToList() : new List<Unit> {unit};
			Init(unit, units);
		}

		public void Init(Unit unit, IList<Unit> units)
		{
			// Editable context for the player's own units; the flags are positional and are read
			// back through UnitInfoDialogContext's properties.
			var context = new UnitInfoDialogContext(false, true, false, false, LocationResourcesContext.Instance);
			Init(unit, units, context);
		}

		public void InitOnlyView(Unit unit, bool destroyOriginal)
		{
			IList<Unit> units = unit.GetWorker().Working ? unit.GetWorker().CurrentWorkingRoom.ToList() : new List<Unit> {unit};
			// Same unit list rule as Init(Unit), but with the view-only context, passing
			// destroyOriginal through so Dispose can destroy the shown unit's GameObject.
			var context = new UnitInfoDialogContext(true, false, destroyOriginal, false, LocationResourcesContext.Instance);
			Init(unit, units, context);
		}
		
		public void InitOnlyView(Unit unit, bool destroyOriginal, IList<Unit> units)
		{
			var context = new UnitInfoDialogContext(true, false, destroyOriginal, false, LocationResourcesContext.Instance);
			Init(unit, units, context);
		}

		public void InitForCoop(ICoopUnitInfoView unit, IList<ICoopUnitInfoView> units, ICoopBattleMap battleMap,
			ILocationResourcesContext resourcesContext)
		{
			// Stored so OnDestroy can dispose these views; the wrappers themselves only deactivate
			// their pooled battle views.
			_coopUnits = units;
			var context = new UnitInfoDialogContext(true, false, false, true, resourcesContext);
			// The selected unit must be in units: IndexOf gives -1 otherwise, and unitsList[-1]
			// throws.
			var index = units.IndexOf(unit);
			var unitsList = units.Select(u =>
			{
				// Each coop unit is given a pooled BattleUnit view, keyed by the unit id and the
				// owner id as a string, which the wrapper later shows as the portrait.
				var view = Main.Instance.Session.Coop.ViewHolder.GetUnitsPool()
					.GetUnitOrCreateFor(u.AsBattleUnit(), u.GetId(), u.GetOwner().GetId().ToString());
				return (IUnitInfoContentInitializer) new CoopUnitInfoContentInitializer(this, u, battleMap, view);
			}).ToList();
			Init(unitsList[index], unitsList, context);
			CenterUnitView();
		}

		public void InitForCrusade(CrusadeUnitWrapper unit, IHeroData squadHero,
			IList<CrusadeUnitWrapper> units, UnitsPool unitsPool, BattleUnitsPool battleUnitsPool,
			ILocationResourcesContext resourcesContext)
		{
			var context = new UnitInfoDialogContext(true, false, false, true, resourcesContext);
			int index = units.IndexOf(unit);
			List<IUnitInfoContentInitializer> unitsList = units.Select(u =>
					{
						if (u.IsMercenary)
						{
							// A mercenary is shown through a pooled battle view whose health is
							// moved by the difference to the wrapper's value: view 80, wrapper 50
							// gives ChangeHealth(-30).
							BattleUnit uView = battleUnitsPool.GetUnitOrCreateFor(u);
							uView.ChangeHealth(u.Health - uView.Health);
							return (IUnitInfoContentInitializer) new MercenaryInfoContentInitializer(this, u, uView,
								_abilitiesContainer, squadHero);
						}

						// A regular crusade unit uses a pooled model whose current HEALTH is set
						// to the wrapper's value by a delta, e.g. current 100 and wrapper 70 gives
						// DeltaCurrent(-30).
						Unit uModel = unitsPool.GetUnitOrCreateFor(u, squadHero);
						UnitStats unitStats = uModel.GetStats();
						int health = unitStats.GetCurrent(UnitStat.HEALTH).ExactInt();
						unitStats.DeltaCurrent(UnitStat.HEALTH, u.Health - health, true);
						return new UnitInfoContentInitializer(this, uModel);
					})
					.ToList();
			Init(unitsList[index], unitsList, context);
			CenterUnitView();
		}

		public void Init(Unit unit, IList<Unit> units, UnitInfoDialogContext context)
		{
			// Wraps every plain unit for the shared private Init; as above, unit must be present
			// in units or the indexer throws.
			var index = units.IndexOf(unit);
			List<IUnitInfoContentInitializer> unitsList = units.Select(u =>
			    {
				    return (IUnitInfoContentInitializer) new UnitInfoContentInitializer(this, u);
			    })
			    .ToList();
			Init(unitsList[index], unitsList, context);
		}

		/// <summary>
		/// Common end of all Init overloads and of SwitchUnits. Fields are set before InitView
		/// because the InitWith methods read _unit and _context.
		/// </summary>
		private void Init(IUnitInfoContentInitializer unit, IList<IUnitInfoContentInitializer> units, UnitInfoDialogContext context)
		{
			_unit = unit;
			_units = units;
			_context = context;
			_selectUnitPanel.Init(this, _units.Count, units.IndexOf(unit));
			// The unit selector is hidden when there is only one unit to page through.
			_selectUnitPanel.gameObject.SetActive(_units.Count > 1);
			_unit.InitView();
		}

		private void SetName(string unitName)
		{
			_unitName.text = unitName;
		}

		/// <summary>
		/// Sets up the dialog for an owned unit. RefreshStats runs before CreateAnimation and
		/// RefreshItems, and RefreshItems needs _accessories, which is fetched first.
		/// </summary>
		private void InitWithUnit(Unit unit)
		{
			Unit = unit;
			_mercHint.SetActive(false);
			_abilitiesContainer.gameObject.SetActive(false);
			_accessories = unit.GetAccessories();
			// Both subscriptions are removed in Dispose through the Unit property, so Unit must
			// stay set until then.
			unit.GetEquipmentContainer().OnItemsChanged.Add(OnItemsChanged);
			unit.GetStats().OnChanged.Add(OnStatsChanged);
			SetName(unit.UnitName);
			RefreshStats(Unit.GetModifiedStats(), PowerHelper.FromUnit(Unit, false),
				_parametersBlockBuilder.Build(Unit));
			CreateAnimation();
			RefreshItems();
			
			var battleFilterMinThroneRoomGrade = DataHelper.GlobalSettings.BattleTypeFilterMinThroneRoomGrade;
			// The battle-type filter is offered only outside view-only mode and once the throne
			// room grade reaches the global minimum, e.g. grade 3 with a minimum of 4 keeps it
			// hidden.
			_battleFilterAvailable = !_context.IsOnlyViewMode && Game.Instance.Location.Rooms.GetThroneRoomGrade() >= battleFilterMinThroneRoomGrade;
			// Even when available, the filter shows only while the storage drawer is open;
			// ShowInventory and HideInventory toggle it afterwards.
			_storageItemBattleTypeFilter.gameObject.SetActive(_battleFilterAvailable && _inventoryShown);
			if (_battleFilterAvailable)
			{
				_storageItemBattleTypeFilter.ToggleButtonsVisibility(false);
			}

			if (!_context.IsOnlyViewMode)
			{
				_inventoryManagement.SetUnit(unit);
			}
			// Slot recipient position for regular units; InitWithMercenary moves it back to the
			// origin.
			_unitItemsRecipient.gameObject.transform.localPosition = new Vector2(-102f, 19f);
			_unitItemsRecipient.SetDropAction(InventoryItemDropper.TryDropSlotRecipiient);
			_storageItemsRecipiient.SetDropAction(InventoryItemDropper.TryDropStorageRecipiient);
			
			foreach (var inventoryItem in _inventoryItems)
			{
				inventoryItem.gameObject.SetActive(true);
				inventoryItem.SetEmptySlotClickHandler(OnEmptySlotClicked);
			}

			// The storage drawer object is only hidden here, never re-activated, so its default
			// active state comes from the prefab.
			if (!IsShowOpenStorage())
			{
				_storage.gameObject.SetActive(false);
			}

			_unitInfoButton.gameObject.SetActive(_context.IsEditableUnit);

			// TryShowAssistant is tried slot by slot, and the loop stops at the first slot for
			// which it returns true.
			foreach (var inventoryItem in _inventoryItems)
			{
				if (_accessories.TryShowAssistant(inventoryItem))
				{
					break;
				}
			}

			// For a queued unit the wait is the queue end minus server time, e.g. start 1000,
			// duration 300, now 1100 gives 200 seconds.
			if (unit.QueueState != null)
			{
				StartCoroutine(HideAfterIfDequeued(unit.QueueState.StartTime + unit.QueueState.Duration -
				                                   GameTime.ServerTime));
			}

			if (OnDialogInitComplete != null)
			{
				OnDialogInitComplete();
			}

			// Timers are not shown when visiting another location; StopAllProgresses also skips
			// listener removal in that case, matching this branch.
			if (Game.IsVisitLocation())
			{
				HideAllProgresses();
			}
			else
			{
				TryStartAllProgresses();
			}
		}

		/// <summary>
		/// Mercenaries have no equipment or timers, so every slot is hidden and the abilities block
		/// and mercenary hint are shown instead.
		/// </summary>
		private void InitWithMercenary(CrusadeUnitWrapper unit)
		{
			foreach (var inventoryItem in _inventoryItems)
			{
				inventoryItem.gameObject.SetActive(false);
			}
			_unitItemsRecipient.gameObject.transform.localPosition = Vector2.zero;

			HideAllProgresses();
			CreateAnimation();
			SetName(Localization.Get(unit.Unit.Name));
			// Fills health, classes, parameters and power through the mercenary wrapper's
			// RefreshStats call.
			_unit.OnStatsChanged();
			
			_unitInfoButton.gameObject.SetActive(false);
			_abilitiesContainer.gameObject.SetActive(true);
			if (!IsShowOpenStorage())
			{
				_storage.gameObject.SetActive(false);
			}
			_mercHint.SetActive(true);
		}

		private void InitWithCoopUnit(ICoopUnitInfoView unit, ICoopBattleMap battleMap)
		{
			_mercHint.SetActive(false);
			_abilitiesContainer.gameObject.SetActive(false);
			HideAllProgresses();
			CreateAnimation();
			SetName(unit.GetName());
			_unit.OnStatsChanged();

			// Slots are cleared first, then each equipped battle slot fills the first slot whose
			// equipment type matches the type in the equipment data.
			foreach (var inventoryItem in _inventoryItems)
			{
				inventoryItem.RemoveItem();
			}
			foreach (var slot in unit.AsBattleUnit().SlotsList)
			{
				if (slot.Equipment == null)
				{
					continue;
				}

				foreach (var inventoryItem in _inventoryItems)
				{
					var equipment = DataHelper.EquipmentData.GetEquipment(slot.Equipment.EquipmentId);
					if (inventoryItem.GetEquipmentType() == equipment.Type)
					{
						// Coop items are read-only: they cannot be dragged, and a click opens the
						// item info dialog for the battle unit instead of the usual handling.
						inventoryItem.SetSlot(StoredItemFactory.CreateEquipmentCandidate(slot.Equipment), false);
						inventoryItem.SetDraggable(false);
						inventoryItem.SetCustomClickHandler(item =>
						{
							var equipmentToShow = item.TryGetEquipment();
							if (equipmentToShow == null)
							{
								return;
							}

							var itemsDialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
							itemsDialog.Init(equipmentToShow, unit.AsBattleUnit());
						});
						break;
					}
				}
			}
			
			_unitInfoButton.gameObject.SetActive(false);
			_storage.gameObject.SetActive(false);

			// Resurrection is offered only for a dead unit on a live map whose coop time has not
			// ended. The animation is frozen meanwhile, and the callback re-runs this method to
			// redraw the unit afterwards.
			var showResurrectionPanel = unit.IsDead && battleMap != null && !battleMap.IsCoopTimeEnded();
			_resurrectionContent.gameObject.SetActive(showResurrectionPanel);
			if (showResurrectionPanel)
			{
				_unit.EnableAnimation(false);
				_resurrectionContent.Init(unit, battleMap, () =>
				{
					InitWithCoopUnit(unit, battleMap);
				});
			}
			else
			{
				_unit.EnableAnimation(true);
				_resurrectionContent.Restore();
			}
		}

		/// <summary>
		/// Stops any running timers first, so calling this again never leaves two copies of a
		/// routine running.
		/// </summary>
		private void TryStartAllProgresses()
		{
			StopAllProgresses();
			_trainingProgressRoutined = UpdateTrainingProgress();
			StartCoroutine(_trainingProgressRoutined);
			_breedingCooldownProgressRoutined = UpdateBreedingCooldownProgress();
			StartCoroutine(_breedingCooldownProgressRoutined);
			_pregnancyProgressRoutined = UpdatePregnancyProgress();
			StartCoroutine(_pregnancyProgressRoutined);

			// A unit working in a living room registers as a listener, so OnBeginPregnancy can
			// restart the pregnancy timer; StopAllProgresses removes it.
			if (Unit != null && Unit.GetWorker().CurrentWorkingRoomTypeIs(Room.Types.Type.LIVING_ROOM))
			{
				LivingRoomStateHolder livingRoomState = Unit.GetWorker().GetCurrentWorkingRoomBase().GetLivingRoom();
				livingRoomState.AddListener(this);
			}
		}

		private void HideAllProgresses()
		{
			_trainingProgress.SetVisibility(false);
			_breedingCooldownProgress.SetVisibility(false);
			_pregnancyProgress.SetVisibility(false);
		}
		
		/// <summary>
		/// Each handle is stopped and nulled only if set, so repeated calls do nothing extra.
		/// </summary>
		private void StopAllProgresses()
		{
			if (_trainingProgressRoutined != null)
			{
				StopCoroutine(_trainingProgressRoutined);
				_trainingProgressRoutined = null;
			}

			if (_breedingCooldownProgressRoutined != null)
			{
				StopCoroutine(_breedingCooldownProgressRoutined);
				_breedingCooldownProgressRoutined = null;
			}

			if (_pregnancyProgressRoutined != null)
			{
				StopCoroutine(_pregnancyProgressRoutined);
				_pregnancyProgressRoutined = null;
			}

			if (Game.IsVisitLocation())
			{
				return;
			}
				
			if (Unit != null && Unit.GetWorker().CurrentWorkingRoomTypeIs(Room.Types.Type.LIVING_ROOM))
			{
				LivingRoomStateHolder livingRoomState = Unit.GetWorker().GetCurrentWorkingRoomBase().GetLivingRoom();
				livingRoomState.RemoveListener(this);
			}
		}

		protected void Update()
		{
			// Runs at most once per dirty frame: the scroll check clears _isDirty at the end of
			// the frame it was started in.
			if (_isDirty)
			{
				CheckScrollState();
			}
		}

		/// <summary>
		/// Tears down the current unit and redraws with the unit at unitIndex from the same list
		/// and context.
		/// </summary>
		public void SwitchUnits(int unitIndex)
		{
			Dispose();
			Init(_units[unitIndex], _units, _context);
		}

		protected override void Show()
		{
			base.Show();
			Main.Instance.Audio.PlaySound(SoundIds.UI_Click_HumanInfo);
		}

		/// <summary>
		/// After the wait the dialog is hidden if the unit is still marked as queued.
		/// </summary>
		private IEnumerator HideAfterIfDequeued(int seconds)
		{
			yield return new WaitForSeconds(seconds);

			if (Unit.InQueue)
			{
				Hide(false);
			}
		}

		/// <summary>
		/// Storage can be opened only in editable mode, at the player's own normal location, and
		/// for a unit that is neither queued nor a child.
		/// </summary>
		private bool IsShowOpenStorage()
		{
			return !_context.IsOnlyViewMode && !Game.IsNotOurNormalLocation() && !Unit.InQueue && !Unit.IsChild();
		}
		
		/// <summary>
		/// Shared refresh for all three wrappers; it marks the layout dirty so the stat scroll is
		/// re-evaluated once the new rows are laid out.
		/// </summary>
		private void RefreshStats(IUnitStatsProvider stats, int power, IList<GameObject> parameters)
		{
			SetHealth(stats);
			InitializeClasses(stats);
			InitializeParameters(parameters);
			_powerValue.text = power.ToString();
			_isDirty = true;
		}

		private void CheckScrollState()
		{
			StartCoroutine(CheckScrollStateOnFrameEnd());
		}

		/// <summary>
		/// Waits for end of frame so the rebuilt classes and parameters have their final layout
		/// sizes before they are measured.
		/// </summary>
		private IEnumerator CheckScrollStateOnFrameEnd()
		{
			yield return new WaitForEndOfFrame();
			
			if (_disableScrollCoroutine != null)
			{
				StopCoroutine(_disableScrollCoroutine);
			}
			_disableScrollCoroutine = null;
						
			var prevScrollState = _statScroll.enabled;
			// Scrolling is needed only when the content is taller than the viewport, e.g. viewport
			// 400 and content 520 enables it.
			var newScrollState = _statScroll.viewport.rect.height < _statScroll.content.rect.height;
			
			// Turning scroll off while the content may be scrolled would freeze it off-centre, so
			// that case waits for DisableWhenCentered; all other changes apply at once.
			if (prevScrollState && !newScrollState)
			{
				_disableScrollCoroutine = StartCoroutine(DisableWhenCentered());
			}
			else
			{
				_statScroll.enabled = newScrollState;	
			}
			_isDirty = false;
		}

		private IEnumerator DisableWhenCentered()
		{
			// Checks once per frame until the content is within 0.1 of y = 0, then snaps it to
			// exactly 0 before disabling the scroll.
			while (Math.Abs(_statScroll.content.anchoredPosition.y) > 0.1f)
			{
				yield return null;
			}
			_statScroll.content.anchoredPosition = new Vector2(
				_statScroll.content.anchoredPosition.x,
				0);
			_statScroll.enabled = false;
		}

		private void RefreshItems()
		{
			// In editable mode, pending accessory slots are accepted before the slots are redrawn,
			// so their state below is current.
			if (!_context.IsOnlyViewMode)
			{
				_accessories.TryAcceptSlots();
			}

			foreach (var inventoryItem in _inventoryItems)
			{
				inventoryItem.RemoveItem();
			}

			// Each equipment fills the first empty slot of its type, so two items of one type use
			// two matching slots. An item with no free matching slot is not shown.
			foreach (var unitEquipment in Unit.GetEquipmentContainer())
			{
				foreach (var inventoryItem in _inventoryItems)
				{
					if (inventoryItem.GetEquipmentType() == unitEquipment.GetEquipmentType()
					    && inventoryItem.StoredItem == null)
					{
						inventoryItem.Unit = Unit;
						inventoryItem.SetSlot(unitEquipment, _context.IsEditableUnit);
						inventoryItem.SetDraggable(_context.IsEditableUnit);
						break;
					}
				}
			}

			// Accessory slots also show whether they are open, whether slot 0 was accepted, and
			// the stat value needed to open them.
			foreach (var inventoryItem in _inventoryItems)
			{
				EquipmentType equipmentType = inventoryItem.GetEquipmentType();
				if (UnitAccessoriesSlots.IsAccessory(equipmentType))
				{
					bool isOpen =_accessories.IsOpen(equipmentType);
					inventoryItem.SetAccessoryState(isOpen, _accessories.SlotAccepted(equipmentType, 0), 
					_accessories.GetRequiredStatValue(equipmentType));
				}
				inventoryItem.SetDropAction(InventoryItemDropper.TryDropSlotRecipiient);
			}
			
			UIItemInfoController.SetItemsList(_inventoryItems);
		}

		private void SetHealth(IUnitStatsProvider stats)
		{
			// The bar uses current health against base health with modifiers as its maximum, e.g.
			// 70 of 120.
			int health = stats.GetCurrent(UnitStat.HEALTH).ExactInt();
			int maxHealth = stats.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();
			_healthProgress.SetProgress(maxHealth, health);
		}

		private void CreateAnimation()
		{
			// The portrait camera renders the unit's clone or view into a 512x512 temporary
			// texture shown by the RawImage; Dispose releases that texture.
			Camera camera = Main.Instance.SceneController.PortraitsCamera;
			camera.clearFlags = CameraClearFlags.SolidColor;
			_unit.CreateAnimation();
			RenderTexture temp = RenderTexture.GetTemporary(512, 512);
			RenderTexture.active = temp;
			camera.targetTexture = RenderTexture.active;
			camera.enabled = true;
			camera.orthographicSize = 1.35f;
			_animationImage.texture = camera.targetTexture;
		}

		private void InitializeParameters(IList<GameObject> parameters)
		{
			// Old rows are destroyed before the freshly built ones are reparented; false keeps
			// their local layout values.
			UIUtils.DestroyChildren(_parametersContainer.transform);
			foreach (var parameter in parameters)
			{
				parameter.transform.SetParent(_parametersContainer.transform, false);
			}
		}

		private void InitializeClasses(IUnitStatsProvider stats)
		{
			UIUtils.DestroyChildren(_classesContainer.transform);

			if (_context.HidePotential)
			{
				// костыль 
				_classesContainer.padding.top = _classesContainer.padding.bottom;
			}
			else
			{
				// The potential slot is created before the class slots, so it is the first child
				// of the container.
				_potentialSlot = Instantiate(_potentialSlotPrefab);
				_potentialSlot.transform.SetParent(_classesContainer.transform, false);
				_potentialSlot.Init(this, _context.IsEditableUnit);
			}

			// Class slots follow the order from DataHelper and show the base value of each stat,
			// not the modified one.
			var sortedClasses = DataHelper.GetSortedClassesValues(stats, _context.LocationResources);
			foreach (var pair in sortedClasses)
			{
				var slot = Instantiate(_classesSlotPrefab, _classesContainer.transform, false);
				var unitStat = pair.GetStat();
				int exactInt = stats.GetBase(unitStat).ExactInt();
				slot.Init(this, unitStat, exactInt, 0);
			}
		}

		public void OnShowUnitInfoTooltip()
		{
			// Unit actions are not offered outside the player's normal location, nor when the
			// tooltip would have nothing to show.
			if (Game.IsNotOurNormalLocation())
			{
				return;
			}

			if (!UnitInfoTooltip.HasAnyElements(Unit))
			{
				return;
			}
			var tooltip = Main.Instance.GuiManager.ShowTooltip<UnitInfoTooltip>(this, _unitInfoButton.transform.position);
			// The tooltip receives callbacks: deportation closes this dialog, and renaming focuses
			// the name field.
			tooltip.Init(Unit, OnDeportation, OnEditUnitNameClick);
		}

		private void OnDeportation()
		{
			Hide(false);
		}

		public void OnEditUnitNameClick()
		{
			// The name field is enabled only for editing and disabled again after a valid submit.
			_unitName.enabled = true;
			_unitName.caretPosition = 0;
			_unitName.selectionFocusPosition = 0;
			_unitName.ActivateInputField();
			_unitName.Select();
		}

		public void OnUnitNameSubmitted()
		{
			// Submit can fire while the dialog is being torn down; an inactive field is logged and
			// ignored.
			if (!_unitName.isActiveAndEnabled)
			{
				Logger.Warning("UnitInfoDialog.OnUnitNameSubmitted unitName is null or not active. Probably dialog is under deconstruction");
				return;
			}

			// The name is trimmed and filtered first; if the result is shorter than the minimum
			// (e.g. "Al" with a minimum of 3), a message is shown and the old name is put back.
			var fieldData = BadWordsFilter.ReplaceBadWords(_unitName.text.Trim());
			_unitName.text = fieldData;
			if (fieldData.Length < GameSettings.UnitNameMinCharactersCount)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.UnitName.CharactersLimit",
				GameSettings.UnitNameMinCharactersCount));
				_unitName.text = Unit.UnitName;
				return;
			}

			// The local name changes at once, and the server is sent the same filtered text.
			Unit.UnitName = fieldData;
			ServerInteraction.UnitNameCommand.Send(Unit.Id, fieldData);
			_unitName.enabled = false;
		}

		public bool IsStoragePageShown()
		{
			return _inventoryShown;
		}

		public void OnStorageClicked()
		{
			if (_inventoryShown)
			{
				HideInventory();
			}
			else
			{
				ShowInventory();
			}
		}

		public void ShowInventory()
		{
			if (_inventoryShown)
			{
				return;
			}
			
			_inventoryShown = true;
			_storageCloseImage.gameObject.SetActive(true);
			_storageOpenImage.gameObject.SetActive(false);
			// The drawer slides to x = 827 when open and x = -13 when closed, over 0.5 s. The
			// filter and the state event follow only when the slide finishes.
			var tween = TweenPosition.Begin(_inventoryContainer.gameObject, 0.5f, new Vector3(827, 0));
			tween.method = UITweener.Method.EaseOut;
			tween.onFinished = new List<EventDelegate>
			{
				new EventDelegate(() =>
				{
					ToggleFilterVisibility(true);
					if (OnStorageOpenStateChanged != null)
					{
						OnStorageOpenStateChanged(true);
					}
				})
			};
		}

		public void HideInventory()
		{
			if (!_inventoryShown)
			{
				return;
			}
			
			_inventoryShown = false;
			// Unlike ShowInventory, the filter is hidden at the start of the slide, not at its
			// end.
			ToggleFilterVisibility(false);
			_storageCloseImage.gameObject.SetActive(false);
			_storageOpenImage.gameObject.SetActive(true);
			var tween = TweenPosition.Begin(_inventoryContainer.gameObject, 0.5f, new Vector3(-13, 0));
			tween.method = UITweener.Method.EaseOut;
			tween.onFinished = new List<EventDelegate>
			{
				new EventDelegate(() =>
				{
					if (OnStorageOpenStateChanged != null)
					{
						OnStorageOpenStateChanged(false);
					}
				})
			};
			
		}

		/// <summary>
		/// Replays the slide to the position matching the current open state without changing it,
		/// showing the filter or firing the state event.
		/// </summary>
		public void RestoreInventoryShown()
		{
			if (_inventoryShown)
			{
				var tween = TweenPosition.Begin(_inventoryContainer.gameObject, 0.5f, new Vector3(827, 0));
				tween.method = UITweener.Method.EaseOut;
			}
			else
			{
				var tween = TweenPosition.Begin(_inventoryContainer.gameObject, 0.5f, new Vector3(-13, 0));
				tween.method = UITweener.Method.EaseOut;
			}
		}

		private void OnEmptySlotClicked(InventoryItem item)
		{
			EquipmentType equipmentType = item.GetEquipmentType();
			// A click on an open but unaccepted accessory slot accepts slot 0. In view-only mode
			// the whole click is ignored.
			if (UnitAccessoriesSlots.IsAccessory(equipmentType) && _accessories.IsOpen(equipmentType)
				&& !_accessories.SlotAccepted(equipmentType, 0))
			{
				if (_context.IsOnlyViewMode)
				{
					return;
				}
				_accessories.AcceptSlot(equipmentType, 0);
				item.SetAccessoryState(true, true, _accessories.GetRequiredStatValue(equipmentType));
			}
			
			// An empty slot opens the storage drawer on the tab for that slot's type, where
			// storage is allowed.
			if (IsShowOpenStorage() && item.IsEmpty())
			{
				ShowInventory();
				var tabToOpen = GetInventoryTabToOpen(item.GetEquipmentType());
				_inventoryManagement.ShowTab(tabToOpen);
			}
		}

		private static InventoryPageControl.InventoryTab GetInventoryTabToOpen(EquipmentType equipmentType)
		{
			switch (equipmentType)
			{
				case EquipmentType.UNKNOWN_EQUIPMENT:
					return InventoryPageControl.InventoryTab.All;
				case EquipmentType.WEAPON_EQUIPMENT:
					return InventoryPageControl.InventoryTab.Weapon;
				case EquipmentType.ARMOR_EQUIPMENT:
					return InventoryPageControl.InventoryTab.Armor;
				case EquipmentType.SUPPLY_EQUIPMENT_1:
				case EquipmentType.SUPPLY_EQUIPMENT_2:
				case EquipmentType.SUPPLY_EQUIPMENT_3:
					return InventoryPageControl.InventoryTab.Accessories;
				// Unlisted types are logged and fall back to the All tab.
				default:
					Logger.Error("GetInventoryTab wrong itemType " + equipmentType);
					return InventoryPageControl.InventoryTab.All;
			}
		}

		/// <summary>
		/// Event handlers subscribed on the owned unit in InitWithUnit; they forward to whichever
		/// wrapper is current.
		/// </summary>
		private void OnItemsChanged()
		{
			_unit.OnItemsChanged();
		}

		private void OnStatsChanged()
		{
			_unit.OnStatsChanged();
		}

		private void Dispose()
		{
			// Item and craft piece info dialogs opened from this unit are closed, so none stays
			// open for a unit that is no longer shown.
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<ItemsInfoDialog>(dialog => dialog.Hide(false));
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<CraftPieceInfoDialog>(dialog => dialog.Hide(false));
			
			foreach (var inventoryItem in _inventoryItems)
			{
				inventoryItem.SetEmptySlotClickHandler(null);
			}
			
			if (Unit != null)
			{
				// Unsubscribing must happen before Unit is set to null at the end, or the handlers
				// would stay attached to the old unit.
				Unit.GetEquipmentContainer().OnItemsChanged.Remove(OnItemsChanged);
				Unit.GetStats().OnChanged.Remove(OnStatsChanged);
				Unit.VisualController.Deselect();
			}
			
			_unit.OnDestroy();
			
			Camera camera = Main.Instance.SceneController.PortraitsCamera;
			if (camera != null)
			{
				// The camera is detached before the temporary texture is released, so it no longer
				// renders into it.
				camera.targetTexture = null;
				camera.enabled = false;
				RenderTexture.active = null;
				RenderTexture previousTexture = _animationImage.texture as RenderTexture;
				if (previousTexture != null)
				{
					RenderTexture.ReleaseTemporary(previousTexture);
					RenderTexture.active = null;
					previousTexture.Release();
				}
			}

			// Progress timers are stopped only outside view-only mode.
			if (!_context.IsOnlyViewMode)
			{
				StopAllProgresses();
			}

			// When the context asks for it, the unit's GameObject is destroyed together with the
			// view.
			if (_context.DestroyOriginal && Unit != null)
			{
				Destroy(Unit.gameObject);
			}
			Unit = null;
		}

		private void OnDestroy()
		{
			// Nothing is torn down while the application is quitting.
			if (Main.Instance.IsApplicationQuiting)
			{
				return;
			}
			Dispose();
			// Restores the style popped in Awake.
			if (_style != StyleType.Default)
			{
				Main.Instance.GuiManager.Styles.PushStyle(_style);
			}

			if (_coopUnits != null)
			{
				foreach (var coopUnit in _coopUnits)
				{
					coopUnit.Dispose();
				}
			}
		}

		public void OnChangeStatsClicked()
		{
		}

		public void OnPowerClicked()
		{
			var tooltip = Main.Instance.GuiManager.ShowTooltip<UnitAspectsTooltip>(this, _powerValue.rectTransform.position);
			tooltip.InitForPower();
		}

		private IEnumerator UpdateTrainingProgress()
		{
			// The timer shows only when the unit is training in a room that can still train it;
			// the icon is the trained stat's sprite.
			var isUnitTraining = Unit.IsTraining() && Unit.TrainInfo.CanTrainUnitInRoom();
			_trainingProgress.SetVisibility(isUnitTraining);
			if (isUnitTraining)
			{
				_trainingProgress.SetIcon(Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(Unit.TrainInfo.TrainingRoom.Stat));
			}
			if (isUnitTraining)
			{
				// Ticks once per second; the bar shows elapsed time, e.g. duration 600 with 150
				// left gives 450/600 and a 150 s label.
				while(Unit.IsTraining() && Unit.TrainInfo.GetLeftTime() > 0)
				{
					_trainingProgress.SetProgress(Unit.TrainInfo.Duration, Unit.TrainInfo.GetLeftTime());
					yield return new WaitForSeconds(1);
				}
				// When training ends while the room can still train the unit, the bar stays full
				// with the ready label instead of hiding.
				if (Unit.TrainInfo.CanTrainUnitInRoom())
				{
					_trainingProgress.SetProgress(Unit.TrainInfo.Duration, 0);
					_trainingProgress.SetCustomProgressText(Localization.Get("LID.Window.Training.Ready"));
				}
			}

			_trainingProgressRoutined = null;
			HideTooltip();
		}
		
		private IEnumerator UpdateBreedingCooldownProgress()
		{
			_breedingCooldownProgress.SetVisibility(!Unit.IsBreedingAvailable());
			// Remaining cooldown is duration plus start minus server time, e.g. start 1000,
			// duration 300, now 1100 leaves 200 s.
			UnitEntry.Types.PregnancyCooldown pregnancyCooldown = Unit.PregnancyCooldown;
			while (!Unit.IsBreedingAvailable())
			{
				_breedingCooldownProgress.SetProgress(pregnancyCooldown.Duration,
					pregnancyCooldown.Duration + pregnancyCooldown.StartTime - GameTime.ServerTime);
				yield return new WaitForSeconds(1);
			}
			
			_breedingCooldownProgress.SetVisibility(false);
			_breedingCooldownProgressRoutined = null;
			HideTooltip();
		}
		
		private IEnumerator UpdatePregnancyProgress()
		{
			_pregnancyProgress.SetVisibility(Unit.IsPregnant());
			// The component is read once, and the loop ends when the unit stops being pregnant or
			// no time is left; the panel is then hidden.
			PregnancyComponent pregnancyComponent = Unit.GetPregnancy();
			while (Unit.IsPregnant() && pregnancyComponent.GetLeftTime() > 0)
			{
				_pregnancyProgress.SetProgress(pregnancyComponent.GetTotalDuration(), pregnancyComponent.GetLeftTime());
				yield return new WaitForSeconds(1);
			}
			
			_pregnancyProgress.SetVisibility(false);
			_pregnancyProgressRoutined = null;
			HideTooltip();
		}
		
		public void OnPregnancyProgressClicked()
		{
			SimpleTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>
			(GetComponentInParent<GuiBase>(), _pregnancyProgress.GetTooltipPosition());
			tooltip.Init(Localization.Get("LID.LivingRoom.Tooltip.PregnancyProgress.Descr"),
				SimpleTooltip.ArrowPointing.Left, SimpleTooltip.Background.Transparent);
		}

		public void OnBreedingCooldownClicked()
		{
			SimpleTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>
				(GetComponentInParent<GuiBase>(), _breedingCooldownProgress.GetTooltipPosition());
			tooltip.Init(Localization.Get("LID.LivingRoom.Tooltip.BreedingCooldown.Descr"),
				SimpleTooltip.ArrowPointing.Left, SimpleTooltip.Background.Transparent);
		}

		public void OnAddBreedersPair(BreedersPair breeders)
		{
		}

		public void OnBeginKissing(BreedersPair breeders)
		{
		}

		public void OnBeginPregnancy(Unit female)
		{
			// Only the pregnancy of the shown unit restarts its timer, which replaces any routine
			// already running.
			if (Unit != null && female.Id == Unit.Id)
			{
				if (_pregnancyProgressRoutined != null)
				{
					StopCoroutine(_pregnancyProgressRoutined);
				}
				_pregnancyProgressRoutined = UpdatePregnancyProgress();
				StartCoroutine(_pregnancyProgressRoutined);
			}
		}

		public void OnRemoveBreedersPair(BreedersPair breeders)
		{
		}

		public void OnParametersClicked()
		{
			var tooltip = Main.Instance.GuiManager.ShowTooltip<UnitParametersTooltip>(this, _parametersTooltipTransform.position);
			_unit.InitParametersTooltip(tooltip);
		}

		public void PlayWearBestEquipmentsAnimation(List<WearBestEquipmentController.ReplaceData> replaceCandidates)
		{
			// Entries without a best equipment are skipped; each of the others animates only the
			// first slot of its type.
			foreach (var replaceCandidate in replaceCandidates)
			{
				if (replaceCandidate.BestEquipment == null)
				{
					continue;
				}
				var equipment = replaceCandidate.BestEquipment;
				foreach (var inventoryItem in _inventoryItems)
				{
					if (inventoryItem.GetEquipmentType() == equipment.GetEquipmentType())
					{
						inventoryItem.PlayWearBestEquipmentsAnimation();
						break;
					}
				}
			}
		}

		public void PlayApplyEquipmentView(StoredEquipmentView view)
		{
			PlayWearBestEffectOnEquipmentOfType(view.GetEquipmentType());
		}

		public void PlayWearBestEffectOnEquipmentOfType(EquipmentType equipmentType)
		{
			foreach (var inventoryItem in _inventoryItems)
			{
				if (inventoryItem.GetEquipmentType() == equipmentType)
				{
					inventoryItem.PlayWearBestEquipmentsAnimation();
					break;
				}
			}
		}

		public UnitInfoDialogContext Context => _context;

		/// <summary>
		/// Only the owned-unit wrapper reskins its portrait clone; the coop and mercenary wrappers
		/// ignore this.
		/// </summary>
		public void PerformUnitFakeView(IEquipmentVisual equipmentView)
		{
			_unit.EquipWith(equipmentView);
		}

		public IUnitStatsProvider GetUnitStats()
		{
			return _unit.GetStats();
		}

		/// <summary>
		/// Wrapper for owned units. It renders a dummy clone of the unit, so portrait reskins never
		/// touch the unit in the world.
		/// </summary>
		private class UnitInfoContentInitializer : IUnitInfoContentInitializer
		{
			private readonly Unit _unit;
			private readonly UnitInfoDialog _dialog;
			private Unit _clone;

			public UnitInfoContentInitializer(UnitInfoDialog dialog, Unit unit)
			{
				_dialog = dialog;
				_unit = unit;
			}

			public void InitView()
			{
				// Selection is undone by Unit.VisualController.Deselect in Dispose.
				_unit.VisualController.Select();
				_dialog.InitWithUnit(_unit);
			}

			public void InitParametersTooltip(UnitParametersTooltip tooltip)
			{
				tooltip.Init(_unit);
			}

			/// <summary>
			/// _clone exists only after CreateAnimation, so calls before InitView has run it have
			/// no clone to reskin.
			/// </summary>
			public void EquipWith(IEquipmentVisual equipmentView)
			{
				_clone.VisualController.RefreshSkinWithEquipmentView(equipmentView);
			}

			public void OnDestroy()
			{
				if (_clone != null)
				{
					Destroy(_clone.gameObject);
				}
				_clone = null;
			}

			public void OnItemsChanged()
			{
				// Items are redrawn before stats, and the clone is reskinned so the portrait
				// matches the new equipment and weapon visibility.
				_dialog.RefreshItems();
				_dialog.RefreshStats(_unit.GetModifiedStats(), PowerHelper.FromUnit(_unit, false), BuildParameters());
				_clone.VisualController.RefreshSkin();
				_clone.SkeletonAnimation.ForceUpdateAnimation(false, float.NaN);
				_clone.ShowWeapon = !_unit.GetEquipmentContainer().IsWeaponUseless();
			}

			public void OnStatsChanged()
			{
				_dialog.RefreshStats(_unit.GetModifiedStats(), PowerHelper.FromUnit(_unit, false), BuildParameters());
			}

			public void EnableAnimation(bool enable) 
			{
				_clone.SkeletonAnimation.EnableAnimation(enable);
			}

			public IUnitStatsProvider GetStats()
			{
				return _unit.GetModifiedStats();
			}

			private IList<GameObject> BuildParameters() => _dialog._parametersBlockBuilder.Build(_unit);

			public void CreateAnimation()
			{
				// The clone is placed on the Portraits layer and scaled to 0.7, offset by (-0.25,
				// -1.3), to fit the portrait camera's frame.
				_clone = UnitsManager.CloneDummy(_unit, true);
				_clone.gameObject.layer = LayerMask.NameToLayer("Portraits");
				_clone.VisualController.RefreshSkin();
				_clone.SkeletonAnimation.ForceUpdateAnimation(false, float.NaN);
				_clone.ShowWeapon = !_unit.GetEquipmentContainer().IsWeaponUseless();
				_clone.transform.localScale = new Vector3(0.7f, 0.7f);
				_clone.transform.localPosition += new Vector3(-0.25f, -1.3f);
			}
		}
		
		/// <summary>
		/// Wrapper for coop battle units; item changes and equipment previews are ignored, and
		/// stats and power come from the coop view.
		/// </summary>
		private class CoopUnitInfoContentInitializer : IUnitInfoContentInitializer
		{
			private readonly UnitInfoDialog _dialog;
			private readonly ICoopUnitInfoView _unit;
			private readonly BattleUnit _view;
			private readonly ICoopBattleMap _battleMap;
			
			public CoopUnitInfoContentInitializer(UnitInfoDialog dialog, ICoopUnitInfoView unit, ICoopBattleMap battleMap, BattleUnit view) 
			{
				_dialog = dialog;
				_unit = unit;
				_view = view;
				_battleMap = battleMap;
			}

			public void InitView()
			{
				_dialog.InitWithCoopUnit(_unit, _battleMap);
			}

			public void InitParametersTooltip(UnitParametersTooltip tooltip)
			{
				tooltip.Init(_unit.AsBattleUnit(), _unit.GetAbilities(), _unit.GetStats(), _unit.GetDamageModifiers());
			}

			public void EquipWith(IEquipmentVisual equipmentView)
			{
			}

			public void OnDestroy()
			{
				// The pooled view is only deactivated, not destroyed, because the units pool
				// supplied it.
				if (_view != null)
				{
					_view.gameObject.SetActive(false);
				}
			}

			public void OnItemsChanged()
			{
			}

			public void OnStatsChanged()
			{
				_dialog.RefreshStats(_unit.GetStats(), _unit.GetPower(), BuildParameters());
			}

			public void EnableAnimation(bool enable)
			{
				_view.SkeletonAnimation.EnableAnimation(enable);
			}

			public IUnitStatsProvider GetStats()
			{
				return _unit.GetStats();
			}

			private IList<GameObject> BuildParameters()
			{
				// Parameters are built from the equipped battle slots plus the unit's default
				// items, abilities and damage modifiers.
				var itemsList = _unit.AsBattleUnit().SlotsList.Where(s => s.Equipment != null)
					.Select(s => s.Equipment).ToList();
				var defaultList = _unit.AsBattleUnit().DefaultItemsList;
				return _dialog._parametersBlockBuilder.Build(_unit.GetStats(), itemsList, defaultList,
					_unit.GetAbilities(), _unit.GetDamageModifiers());
			}

			public void CreateAnimation()
			{
				_view.gameObject.SetActive(true);
				_view.gameObject.layer = LayerMask.NameToLayer("Portraits");
				_view.SkeletonAnimation.ForceUpdateAnimation(false, float.NaN);
				_view.transform.localScale = new Vector3(0.7f, 0.7f);
				// Unlike the owned-unit clone, the position is assigned rather than added, since
				// the pooled view may already have been moved.
				_view.transform.localPosition = new Vector3(-0.25f, -1.3f);
			}
		}

		/// <summary>
		/// Wrapper for crusade mercenaries: stats are scaled by the squad hero when there is one,
		/// and an abilities list replaces equipment.
		/// </summary>
		private class MercenaryInfoContentInitializer : IUnitInfoContentInitializer
		{
			private readonly UnitInfoDialog _dialog;
			private readonly CrusadeUnitWrapper _unit;
			private readonly BattleUnit _view;
			private readonly MercenaryInfoAbilityController _abilities;
			private readonly RectTransform _abilitiesContainer;
			private readonly IHeroData _squadHero;
			private IUnitStatsProvider _stats;
			
			public MercenaryInfoContentInitializer(UnitInfoDialog dialog, CrusadeUnitWrapper unit, BattleUnit view,
				RectTransform abilitiesContainer, IHeroData squadHero) 
			{
				_dialog = dialog;
				_unit = unit;
				_view = view;
				_squadHero = squadHero;
				_abilitiesContainer = abilitiesContainer;
				// Calls GetStats during construction, so _stats is cached before any other method
				// runs.
				_abilities = new MercenaryInfoAbilityController(GetStats(), _unit.Abilities);
			}

			public void InitView()
			{
				_dialog.InitWithMercenary(_unit);
				_abilities.InitView(Main.Instance.AbilityDescriptionFactories.GetMercenaryFactory(), _abilitiesContainer);
			}
			
			public void InitParametersTooltip(UnitParametersTooltip tooltip)
			{
				tooltip.Init(_unit.Unit, _unit.Abilities, GetStats(), GetDamageModifiers());
			}

			private ReadOnlyCollection<VariableDamage> GetDamageModifiers()
			{
				// Without a squad hero the modifier list is empty.
				IEnumerable<VariableDamage> modifiers = _squadHero != null
					? _squadHero.GetDamageModifiersForUnit(_unit)
					: new List<VariableDamage>();
				return modifiers.ToList().AsReadOnly();
			}

			public void EquipWith(IEquipmentVisual equipmentView)
			{
			}

			public void OnDestroy()
			{
				// Ability views are cleared and the pooled battle view is deactivated, not
				// destroyed.
				_abilities.Clear();
				if (_view != null)
				{
					_view.gameObject.SetActive(false);
				}
			}

			public void OnItemsChanged()
			{
			}

			public void OnStatsChanged()
			{
				_dialog.RefreshStats(GetStats(), _unit.Power, BuildParameters());
			}

			public void EnableAnimation(bool enable)
			{
				_view.SkeletonAnimation.EnableAnimation(enable);
			}

			/// <summary>
			/// Computed once and cached; with a hero, stats are wrapped in ScaledUnitStats using
			/// the hero's modifiers for this unit.
			/// </summary>
			public IUnitStatsProvider GetStats()
			{
				if (_stats != null)
				{
					return _stats;
				}
				
				_stats = _unit.UnitStats;
				if (_squadHero != null)
				{
					_stats = new ScaledUnitStats(_stats, DataHelper.StatData,
						new HeroStatModifierProvider(_squadHero, _unit));
				}
				return _stats;
			}
			
			private IList<GameObject> BuildParameters()
			{
				// Mercenaries pass an empty equipment list, so only default items, abilities and
				// damage modifiers add parameters.
				return _dialog._parametersBlockBuilder.Build(GetStats(), new List<EquipmentEntry>(),
					_unit.Unit.DefaultItemsList, _unit.Abilities, GetDamageModifiers());
			}

			public void CreateAnimation()
			{
				_view.gameObject.SetActive(true);
				_view.gameObject.layer = LayerMask.NameToLayer("Portraits");
				_view.SkeletonAnimation.ForceUpdateAnimation(false, float.NaN);
				_view.transform.localScale = new Vector3(0.7f, 0.7f);
				_view.transform.localPosition = new Vector3(-0.25f, -1.3f);
			}
		}
		
		/// <summary>
		/// Contract between the dialog and its unit kinds: InitView calls back into the dialog's
		/// setup, and CreateAnimation prepares the object shown by the portrait camera.
		/// </summary>
		private interface IUnitInfoContentInitializer
		{
			void InitView();
			void CreateAnimation();
			void InitParametersTooltip(UnitParametersTooltip tooltip);
			void EquipWith(IEquipmentVisual equipmentView);
			void OnDestroy();
			void OnItemsChanged();
			void OnStatsChanged();
			void EnableAnimation(bool enable);
			IUnitStatsProvider GetStats();
		}

		/// <summary>
		/// One timer panel (training, breeding cooldown or pregnancy): panel, bar and icon are set
		/// in the inspector.
		/// </summary>
		[Serializable]
		private struct Progress
		{
			[SerializeField]
			private GameObject _panel;
			[SerializeField]
			private ValueProgressBar _progressBar;
			[SerializeField]
			private Image _icon;

			public void SetIcon(Sprite sprite)
			{
				_icon.sprite = sprite;
			}

			public void SetProgress(int totalTime, int leftTime)
			{
				// Converts time left into elapsed time for the bar and labels it with the time
				// left, e.g. total 300 and left 200 give 100/300 and "200 s" formatted.
				_progressBar.SetProgress(totalTime, totalTime - leftTime);
				_progressBar.SetText(DateUtils.FormatSeconds(leftTime));
			}

			public void SetCustomProgressText(string localizedText)
			{
				_progressBar.SetText(localizedText);
			}

			public void SetVisibility(bool visibility)
			{
				_panel.SetActive(visibility);
			}

			public Vector3 GetTooltipPosition()
			{
				RectTransform progressBarRuler = _progressBar.GetComponent<RectTransform>();
				// The tooltip anchors to the right of the icon by 1.15 times the bar's world
				// width, e.g. width 200 at scale 0.5 gives 115.
				return (Vector2) _icon.transform.position + new Vector2(progressBarRuler.sizeDelta.x * progressBarRuler.lossyScale.x * 1.15f, 0);
			}
		}
	}
}
