/*
 * A draggable unit slot. SetUnit fills photo, class, name and health, and allows dragging only for
 * unowned units or units owned by the local player. SetEmpty clears it to a local or remote
 * placeholder. A pointer-up that is not a drag opens UnitInfoDialog over every unit from the
 * stored callback. While dragging, a stripped copy carries _unit so the drop area can read it
 * through GetUnit and GetDraggedItemCenter.
 */
using Sh.Coop.BattleMap;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.Coop.BattleMap.BattlePoint;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using Sh.UnityUI.Tutorial;
using Sh.Units;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Coop
{
	public class CoopBattlePointUnitView : DragItemBase, ICoopBattlePointUnitView
	{
		private static readonly Color LocalParticipantColor = UIUtils.RgbaToColor(128, 209, 150, 255);
		private static readonly Color RemoteParticipantColor = UIUtils.RgbaToColor(68, 188, 229, 255);

		[SerializeField]
		private GameObject _decoratorsHolder;
		[SerializeField]
		private GameObject _battleClassHolder;
		[SerializeField]
		private Image _classImage;
		[SerializeField]
		private Image _background;
		[SerializeField]
		private RawImage _photo;
		[SerializeField]
		private Image _emptyLocalImage;
		[SerializeField]
		private Image _emptyRemoteImage;
		[SerializeField]
		private Text _nameLabel;
		[SerializeField]
		private BaseProgressBar _health;

		private Vector2 _size;
		private ICoopUnit _unit;
		private ICoopBattleMap _battleMap;
		private IHeroData _hero;

		private ICoopBattleMap _coopMap;
		private Func<IList<ICoopUnit>> _getUnitsCallback;
		private bool _resurrectionDisabled;

		public void SetUnit(ICoopUnit unit, ICoopBattleMap battleMap, Func<IList<ICoopUnit>> getUnitsCallback, bool resurrectionDisabled)
		{
			_unit = unit;
			_battleMap = battleMap;
			_getUnitsCallback = getUnitsCallback;
			_resurrectionDisabled = resurrectionDisabled;

			// Game.Id is taken as the local player. A unit with no owner also counts as local
			// here.
			var resaleAllowed = unit.GetOwner() == null || unit.GetOwner().GetId() == Game.Id;
			_draggable = resaleAllowed;

			_decoratorsHolder.SetActive(true);
			_photo.gameObject.SetActive(true);
			_emptyLocalImage.gameObject.SetActive(false);
			_emptyRemoteImage.gameObject.SetActive(false);
			SetBackgroundColor(resaleAllowed);
			SetClass(unit.GetBattleClass());
			SetPhoto(unit.AsBattleUnit());
			SetName(unit.GetName());
			SetHealth(unit.GetCurrentHealth(), unit.GetMaxHealth());
			// A slot whose health is at or below zero is shown desaturated.
			SetDesaturated(unit.GetCurrentHealth() <= 0);
		}

		public override void OnPointerUp(PointerEventData eventData)
		{
			base.OnPointerUp(eventData);

			if (eventData == null)
			{
				return;
			}
			if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
			{
				return;
			}
			// Drags end with pointer-up too, so they are filtered out and only a plain click opens
			// the dialog.
			if (eventData.dragging)
			{
				return;
			}
			OnClicked();
		}


		public void SetMap(ICoopBattleMap coopMap)
		{
			_coopMap = coopMap;
		}

		public void SetHero(IHeroData hero)
		{
			_hero = hero;
		}

		public void SetEmpty(bool local)
		{
			_unit = null;
			_hero = null;
			_decoratorsHolder.SetActive(false);
			_photo.gameObject.SetActive(false);
			_emptyLocalImage.gameObject.SetActive(local);
			_emptyRemoteImage.gameObject.SetActive(!local);
			SetBackgroundColor(local);
			_draggable = false;
			SetDesaturated(false);
		}

		public void OnClicked()
		{
			// Empty slots do nothing, and an already open UnitInfoDialog is not opened again.
			if (_unit == null || Main.Instance.GuiManager.HasDialog<UnitInfoDialog>())
			{
				return;
			}

			ICoopUnitInfoView current;
			var units = CreateUnitInfoViews(out current);

			var dialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
			// The dialog gets _battleMap from SetUnit, while each info view's builder gets
			// _coopMap from SetMap.
			dialog.InitForCoop(current, units, _battleMap, LocationResourcesContext.Instance);

		}

		/// <summary>
		/// Builds one info view per unit from the callback and picks the current one by id. If the
		/// list lacks _unit, a warning is logged and _unit is appended. For example, a callback of
		/// [A, B] with _unit C gives [A, B, C], with C as current. Without a callback, the list
		/// holds only _unit.
		/// </summary>
		private IList<ICoopUnitInfoView> CreateUnitInfoViews(out ICoopUnitInfoView current)
		{
			IList<ICoopUnitInfoView> result = new List<ICoopUnitInfoView>();

			if (_getUnitsCallback != null)
			{
				var units = _getUnitsCallback();
				foreach (var coopUnit in units)
				{
					result.Add(CreateUnitInfoView(coopUnit));
				}

				current = result.FirstOrDefault(u => u.GetId() == _unit.GetId());

				if (current == null)
				{
					Logger.Warning("_getAllUnitsCallback must return units including current one");
					current = CreateUnitInfoView(_unit);
					result.Add(current);
				}
			}
			else
			{
				current = CreateUnitInfoView(_unit);
				result.Add(current);
			}

			return result;
		}

		private ICoopUnitInfoView CreateUnitInfoView(ICoopUnit unit)
		{
			// Every view shares this slot's resurrection flag, map and hero, including views for
			// other units in the list.
			var builder = new CoopUnitInfoView.Builder(unit)
					.SetResurrectionDisabled(_resurrectionDisabled)
					.SetCoopMap(_coopMap)
					.SetHero(_hero);


			return builder.Build();
		}

		private void SetBackgroundColor(bool local)
		{
			_background.color = local ? LocalParticipantColor : RemoteParticipantColor;
		}

		protected override void Awake()
		{
			base.Awake();
			SetDragThrashold(0.05f);
			var layout = GetComponent<LayoutElement>();
			// Uses the LayoutElement's preferred size, or 172 by 172 if there is none. The drag
			// copy is sized from this value.
			_size = layout != null ? new Vector2(layout.preferredWidth, layout.preferredHeight) : new Vector2(172, 172);
		}

		protected override DragItemBase GetDraggedObject()
		{
			// The copy shows only the photo: decorators, name and health are hidden. It keeps
			// _unit so a drop can identify the unit.
			var newItem = base.GetDraggedObject().GetComponent<CoopBattlePointUnitView>();
			newItem.GetComponent<RectTransform>().sizeDelta = _size;
			newItem._decoratorsHolder.SetActive(false);
			newItem._nameLabel.gameObject.SetActive(false);
			newItem._health.gameObject.SetActive(false);
			newItem._unit = _unit;
			return newItem;
		}

		private void SetClass(BattleClassType battleClass)
		{
			// With no class, the class icon is hidden.
			if (battleClass == BattleClassType.NONE)
			{
				_battleClassHolder.SetActive(false);
			}
			else
			{
				var battleClassData = DataHelper.GetBattleClass(battleClass);
				_classImage.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(battleClassData.Icon);
				_battleClassHolder.SetActive(true);
			}
		}

		private void SetPhoto(BattleUnit unit)
		{
			UnitPhotoComponent.Apply(_photo, unit, UnitPhotoSettings.Default);
			_photo.gameObject.SetActive(true);
		}

		private void SetName(string text)
		{
			_nameLabel.text = text;
		}

		private void SetHealth(int current, int max)
		{
			// SetProgress takes the maximum first and the current value second.
			_health.SetProgress(max, current);
		}

		private void SetDesaturated(bool desaturated)
		{
			Desaturation.SetEnabled(_background.gameObject, desaturated);
		}

		public ICoopUnit GetUnit()
		{
			return _unit;
		}

		public Vector3 GetDraggedItemCenter()
		{
			// The world-space center of the dragged copy's rect. The drop area compares this point
			// against each slot.
			return _draggedItem.RectTransform.TransformPoint(_draggedItem.RectTransform.rect.center);
		}

	}
}
