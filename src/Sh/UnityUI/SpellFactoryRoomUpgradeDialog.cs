/*
 * Room upgrade dialog for a spell factory. It picks the available or the not-available page
 * depending on whether the upgrade is restricted. It then fills that page with the battle slot
 * gain and the spells the next grade adds. When the upgrade is restricted, it also disables the
 * upgrade and shows the checker's restriction message.
 */
using System;
using System.Collections.Generic;
using Sh.Checkers;
using Sh.Rooms;
using Sh.Settings;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
	public class SpellFactoryRoomUpgradeDialog : BaseUpgradeRoomDialog {
		[Serializable]
		public struct SpellFactoryUpgradeWindowPage
		{
			public RectTransform _container;
			public Text         _addCount;
			public RectTransform _spellsContainer;
			public ProgressBarDual _progress;
		}

		[SerializeField] SpellFactoryUpgradeWindowPage _availiabliPage;
		[SerializeField] SpellFactoryUpgradeWindowPage _notAvailablePage;

		[SerializeField] IconWithTooltip _iconPrefab;

		private SpellFactoryUpgradeWindowPage _currentPage;

		protected override void InitUpgradeRoom() {
			bool isUpgradeRestricted = _upgradeRoom.UpgradeRestricted();
			_currentPage = isUpgradeRestricted ? _notAvailablePage : _availiabliPage;
			InitPage();
			if (isUpgradeRestricted) {
				_upgradeRoom.Disable();
				Room currentRoom = room.Room;
				// The restriction message is built for the first throne level that allows this
				// room's next grade, found from the next room's id and grade.
				Room nextRoom = DataHelper.GetRoom(currentRoom.Id, currentRoom.Grade + 1, currentRoom.StackSize);
				int validThroneLevel = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom(nextRoom.Id, nextRoom.Grade);
				CheckerCase restrictions = CheckerCaseFactory.CreateForCanUpgradeRoom(room, validThroneLevel);
				string warningMessage = ComplexChecker.GetRestrictMessage(restrictions);
				_warningText.text = warningMessage;
			}
		}

		private void InitPage() {
			_currentPage._container.gameObject.SetActive(true);
			var uniqueGradeData = room.Room.GetExtension<SpellFactoryArticle>(SpellFactoryArticle.Ext);
			var uniqueGradeDataNext = DataHelper.GetRoom(room.Room.Id, room.Room.Grade + 1, room.Room.StackSize).GetExtension<SpellFactoryArticle>(SpellFactoryArticle.Ext);
			var uniqueGradeDataTop = DataHelper.GetRoomMaxGrade(room.Room).GetExtension<SpellFactoryArticle>(SpellFactoryArticle.Ext);
			int countCurrent = uniqueGradeData.BattleSlotsCount;
			int countNext = uniqueGradeDataNext.BattleSlotsCount;
			int countMax = uniqueGradeDataTop.BattleSlotsCount;
			// With 2 battle slots now and 3 at the next grade the label reads +1. A zero gain
			// hides the label instead.
			int addCount = countNext - countCurrent;
			if (addCount == 0) {
				_currentPage._addCount.gameObject.SetActive(false);
			} else {
				_currentPage._addCount.text = "+" + (countNext - countCurrent).FormatInt();
			}
			_currentPage._progress.Init(countMax);
			// The dual bar takes the max grade's count as its range, then the current and next
			// counts as its two values.
			_currentPage._progress.SetProgress(countCurrent, countNext);
			InitSpells();
			if (_upgradeRoom.UpgradeRestricted()) {
				_upgradeRoom.Disable();
			}
		}

		private void InitSpells() {
			IList<Spell> currentSpells = DataHelper.Spells.GetSpellForRoomArticle(room.Room);
			IList<Spell> nextSpells = DataHelper.Spells.GetSpellForRoomArticle(DataHelper.GetRoom(room.Room.Id, room.Room.Grade + 1, room.Room.StackSize));
			// Only spells new at the next grade get an icon, and spells already in the current
			// grade's list are skipped.
			foreach (Spell spell in nextSpells) {
				if (currentSpells.Contains(spell)) {
					continue;
				}

				IconWithTooltip icon = Instantiate(_iconPrefab);
				icon.Init(spell.Icon, spell.Name, false);
				icon.transform.SetParent(_currentPage._spellsContainer, false);
			}
		}

		/// <summary>
		/// Always false, since this dialog writes its restriction text itself in InitUpgradeRoom.
		/// </summary>
		protected override bool IsSetWarningNeeded()
		{
			return false;
		}
	}
}
