/*
 * One carousel row. Init shows either a full unit entry or a wave-group header, chosen by the
 * data's flags. Unit rows show stats, split damage bars and pooled equipment slots. Clear returns
 * those slots to an internal pool for the next bind, and clicks on a slot or the stats area open
 * an info dialog or a tooltip.
 */
using Sh.Settings;
using Sh.Storage;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.BattleStatistic
{
	public class BattleStatisticCarouselItem : CarouselItem<BattleStatisticData>
	{
		[SerializeField]
		private LayoutGroup _layout;

		[SerializeField]
		private GameObject _unitInfoContainer;

		[SerializeField]
		private GameObject _unitStatsContainer;
		[SerializeField]
		private GameObject _topStatsTooltipAnchor;
		[SerializeField]
		private GameObject _bottomStatsTooltipAnchor;

		[SerializeField]
		private GameObject _shadeObject;

		[SerializeField]
		private GameObject _splitLine;

		[SerializeField]
		private BattleStatisticGroupItem _groupItem;

		[SerializeField]
		private RectTransform _frameContainer;
		[SerializeField]
		private RectTransform _frameImage;
		[SerializeField]
		private BattleStatisticUnitSlot _unitSlot;
		[SerializeField]
		private Text _unitName;
		[SerializeField]
		private GameObject _unitNameContainer;
		[Serializable]
		private class UnitParam
		{
			[SerializeField]
			private GameObject _object;
			[SerializeField]
			private Text _value;

			public void SetValue(int value)
			{
				if (value <= 0)
				{
					_object.SetActive(false);

					return;
				}

				_object.SetActive(true);
				_value.text = StringUtils.FormatInt(value);
			}
		}
		[SerializeField]
		private UnitParam _unitPower;
		[SerializeField]
		private UnitParam _unitFighterStat;
		[SerializeField]
		private UnitParam _dodge;
		[SerializeField]
		private UnitParam _criticalStrike;
		[SerializeField]
		private UnitParam _lasthit;
		[SerializeField]
		private UnitParam _revives;
		[SerializeField]
		private RectTransform _unitEquipmentSlotsContainer;
		[SerializeField]
		private BattleStatisticProgressBar _damage;
		[SerializeField]
		private BattleStatisticProgressBar _blockedDamage;
		[SerializeField]
		private BattleStatisticProgressBar _healing;

		[SerializeField] private Color _blueColor;
		[SerializeField] private Color _redColor;
		[SerializeField] private Color _greenColor;

		[SerializeField]
		private EquipmentRewardSlot _equipmentSlotPrefab;

		public override BattleStatisticData Data
		{
			get; protected set;
		}

		private readonly List<EquipmentRewardSlot> _activeEquipments = new List<EquipmentRewardSlot>();
		private readonly Queue<EquipmentRewardSlot> _equipmentsPool = new Queue<EquipmentRewardSlot>();

		/// <summary>
		/// Data that is neither a unit nor a group start leaves the view as it was.
		/// </summary>
		public override void Init(BattleStatisticData data)
		{
			this.Data = data;

			if (data.IsUnit)
			{
				InitWithUnit();
			} else if (data.IsGroupStart)
			{
				InitWithGroupStart();
			}
		}

		private void InitWithUnit()
		{
			// Group members get a 10 unit inset and a frame; standalone units use no padding.
			int offset = Data.IsGroupMember ? 10 : 0;

			_layout.padding.right = _layout.padding.left = _layout.padding.top = _layout.padding.bottom = offset;

			_groupItem.gameObject.SetActive(false);

			_frameContainer.gameObject.SetActive(Data.IsGroupMember);
			_shadeObject.SetActive(Data.IsGroupMember);

			// Only the last member stretches the frame container 10 units down to close the group.
			// Earlier members push the frame image 20 units below their bottom so it runs into the
			// next row.
			_frameContainer.offsetMin = new Vector2(_frameContainer.offsetMin.x, Data.IsGroupEnd ? -10 : 0);
			_frameImage.offsetMin = new Vector2(_frameImage.offsetMin.x, Data.IsGroupEnd ? 0 : -20);

			_unitInfoContainer.SetActive(true);

			_unitStatsContainer.SetActive(true);

			_splitLine.SetActive(!Data.IsGroupEnd);

			// Mobs show only their slot, with no name or equipment. Other units need UnitView; if
			// it is null, the name and equipment parts keep whatever state they had.
			if (Data.BattleUnit.Unit.Type == ServerInteraction.BattleUnit.Types.Type.MOB)
			{
				_unitNameContainer.gameObject.SetActive(false);

				_unitSlot.Init(Data.BattleUnit);

				_unitEquipmentSlotsContainer.gameObject.SetActive(false);
			} else if (Data.UnitView != null)
			{
				_unitSlot.Init(Data.UnitView);
				_unitName.text = Data.UnitView.Name;
				_unitNameContainer.gameObject.SetActive(true);

				_unitEquipmentSlotsContainer.gameObject.SetActive(true);
				foreach (var s in Data.BattleUnit.Unit.SlotsList)
				{
					var eq = DataHelper.EquipmentData.GetEquipment(s.Equipment.EquipmentId);

					// A unit with several weapons ends up with the battle class of the last one in
					// SlotsList.
					if (eq.Type == EquipmentType.WEAPON_EQUIPMENT)
					{
						BattleClassType battleClass = eq.BattleClass;

						_unitSlot.SetBattleClass(battleClass);
					}

					var slot =  InitEquipment(eq, s.Equipment);

					slot.transform.SetParent(_unitEquipmentSlotsContainer, false);
					slot.transform.localScale = Vector3.one;
				}
			}

			// Passing 0 makes UnitParam hide the power stat when power display is off.
			_unitPower.SetValue(Data.ShowPower ? Data.Power : 0);

			_unitFighterStat.SetValue(Data.FighterLevel);

			
			// The larger damage kind goes on the left bar segment. E.g. Damage 30 and MagicDamage
			// 50 puts 50 on the left with blue value text and a red total. A tie of 0 and 0 keeps
			// physical on the left, but a nonzero tie such as 40 and 40 puts magic there.
			bool isDamageProgressOnLeft = Data.Damage > Data.MagicDamage || (Data.Damage + Data.MagicDamage == 0);
			
			int leftDamage = isDamageProgressOnLeft ? Data.Damage : Data.MagicDamage;
			int rightDamage = isDamageProgressOnLeft ? Data.MagicDamage : Data.Damage;

			_damage.SetValues(leftDamage, rightDamage, Data.DamagePercent, Data.DamageTotal);

			Color damageValueTextColor = isDamageProgressOnLeft ? _redColor : _blueColor;
			Color damageTotalTextColor = isDamageProgressOnLeft ? _blueColor : _redColor;
			_damage.SetColors(damageValueTextColor, damageTotalTextColor, damageValueTextColor);

			// Armor always sits left and magic armor right; only the third colour follows which of
			// them is larger.
			var blockedDamagesProgressOnLeft = (Data.Armor > Data.MagicArmor || (Data.Armor + Data.MagicArmor == 0));

			_blockedDamage.SetValues(Data.Armor, Data.MagicArmor, Data.ArmorPercent, Data.ArmorTotal);

			var blockedDamagesColor = blockedDamagesProgressOnLeft ? _redColor : _blueColor;
			_blockedDamage.SetColors(_redColor, _blueColor, blockedDamagesColor);

			// Healing has a single segment, so the right value is 0 and all colours are green.
			_healing.SetValues(Data.Healing, 0, Data.HealingPercent, Data.HealingTotal);
			_healing.SetColors(_greenColor, _greenColor, _greenColor);

			_dodge.SetValue(Data.Dodge);
			_criticalStrike.SetValue(Data.CriticalStrike);
			_lasthit.SetValue(Data.Lasthit);
			_revives.SetValue(Data.Revives);

			if (Data.ShowAnimation)
			{
				PlayProgressAnimation();
			}
		}

		private void InitWithGroupStart()
		{
			_layout.padding.right = _layout.padding.left = _layout.padding.top = _layout.padding.bottom = 0;

			_groupItem.gameObject.SetActive(true);

			_frameContainer.gameObject.SetActive(false);
			_unitInfoContainer.SetActive(false);
			_unitStatsContainer.SetActive(false);
			_splitLine.SetActive(true);

			_groupItem.Init(Data.WaveNum, Data.PlayerLevel, Data.PlayerName, Data.PlayerRating);
		}

		public void PlayProgressAnimation()
		{
			// Animation repeats the damage left/right swap used by InitWithUnit; armor keeps
			// its fixed order.
			bool isDamageProgressOnLeft = Data.Damage > Data.MagicDamage || (Data.Damage + Data.MagicDamage == 0);
			int leftDamage = isDamageProgressOnLeft ? Data.Damage : Data.MagicDamage;
			int rightDamage = isDamageProgressOnLeft ? Data.MagicDamage : Data.Damage;
			_damage.SetProgressAnimated(leftDamage, rightDamage, Data.DamagePercent, Data.DamageTotal, 1.5f);
			_blockedDamage.SetProgressAnimated(Data.Armor, Data.MagicArmor, Data.ArmorPercent, Data.ArmorTotal, 1.5f);
			_healing.SetProgressAnimated(Data.Healing, 0, Data.HealingPercent, Data.HealingTotal, 1.5f);
		}

		private EquipmentRewardSlot InitEquipment(Equipment equipment, EquipmentEntry equipmentEntry)
		{
			// Reuses a pooled slot when one exists, otherwise creates a new one from the prefab.
			var slot = _equipmentsPool.Count != 0 ? 
				_equipmentsPool.Dequeue() : 
				Instantiate(_equipmentSlotPrefab);

			slot.Init(equipment, equipmentEntry, 1);
			slot.SetReceived(true);

			// Moves and scales the slot's view decorator to offset (-10, 10) at 1.5x when the slot
			// has one.
			slot.TryCorrectEquipmentViewDecoratorTransform((rectTransform) =>
			{
				rectTransform.anchoredPosition = new Vector2(-10, 10);
				rectTransform.localScale = new Vector3(1.5f, 1.5f, 1);
			});

			slot.gameObject.SetActive(true);

			_activeEquipments.Add(slot);

			// Each bind adds the handler once; Clear removes it before pooling, so a reused slot
			// does not fire twice.
			slot.CustomClickHandler += RewardSlotClickHandler;

			return slot;
		}

		/// <summary>
		/// Hides each active slot, unsubscribes it and moves it back under this item before queuing
		/// it. This empties the equipment container for the next Init.
		/// </summary>
		public override void Clear()
		{
			foreach (var item in _activeEquipments)
			{
				item.gameObject.SetActive(false);
				item.CustomClickHandler -= RewardSlotClickHandler;
				item.transform.SetParent(transform);
				_equipmentsPool.Enqueue(item);
			}

			_activeEquipments.Clear();
		}

		private void RewardSlotClickHandler(BaseRewardSlot slot)
		{
			var eqSlot = slot as EquipmentRewardSlot;

			if (eqSlot == null)
			{
				return;
			}

			// Ignores clicks when the row has no battle unit, as on group-start rows.
			if (Data == null || Data.BattleUnit == null || Data.BattleUnit.Unit == null)
			{
				return;
			}

			// Opens the item info dialog for a single copy of the clicked equipment, shown against
			// the row's unit.
			if (eqSlot.EquipmentEntry != null)
			{
				var dialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
				var storeItem = StoredItemFactory.CreateEquipmentCandidate(eqSlot.EquipmentEntry, 1);
				dialog.Init(storeItem, Data.BattleUnit.Unit);
			}
		}

		public void OnStatsClicked()
		{
			// Acts only when a BattleStatisticDialog is active, placing the tooltip at the stats
			// container with top and bottom anchors for positioning.
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<BattleStatisticDialog>((d) =>
			{
				var tooltip = Main.Instance.GuiManager.ShowTooltip<BattleStatisticTooltip>(d, _unitStatsContainer.transform.position);
				tooltip.InitAsStatTooltip(Data, _topStatsTooltipAnchor.transform, _bottomStatsTooltipAnchor.transform);
			});
		}
	}
}
