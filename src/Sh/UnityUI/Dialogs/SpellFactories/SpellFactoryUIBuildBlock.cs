/*
 * Fills a list of slots with every spell a factory room can produce, sorting unlocked spells first
 * and then by ascending Id. Child slot objects are reused rather than rebuilt. Init must set the
 * cancel callback and the slot handler before clicks arrive.
 */
using System;
using System.Collections.Generic;
using Sh.Rooms.SpellFactory;
using Sh.Settings;
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
	public class SpellFactoryUIBuildBlock : MonoBehaviour
	{
		[SerializeField] private SpellFactoryUISlot _slotPrefab;
		[SerializeField] private Transform _slotsParent;

		private Action _onCancelBuildClick;
		private ISpellFactoryUISlotHandler _slotHandler;

		public void OnCancelClick()
		{
			_onCancelBuildClick();
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void Show()
		{
			gameObject.SetActive(true);
		}

		public void Refresh(SpellFactoryRoom room)
		{
			List<Spell> spells = DataHelper.Spells.GetSpellsForProductionFactory(room);
			// For ids 5 (locked), 2 (unlocked), 3 (locked) and 7 (unlocked), the order becomes 2,
			// 7, 3, 5.
			spells.Sort((a, b) =>
			{
				bool aUnlocked = room.IsSpellUnlockedForProduction(a);
				bool bUnlocked = room.IsSpellUnlockedForProduction(b);
				if(aUnlocked != bUnlocked)
					return aUnlocked ? -1 : 1;
				return a.Id - b.Id;
			});

			UIUtils.EnsureChildrenCount(_slotsParent.transform, _slotPrefab, spells.Count);

			for(int i = 0; i < spells.Count; i++)
			{
				SpellFactoryUISlot slot = _slotsParent.transform.GetChild(i).GetComponent<SpellFactoryUISlot>();
				Spell spell = spells[i];
				// The spell is declared inside the loop body, so each closure captures its own
				// spell rather than the last one.
				slot.InitAsBuildSlot(spell, room.IsSpellUnlockedForProduction(spell), () => _slotHandler.ClickOnBuildSlot(spell));
			}
		}

		public void Init(Action onCancelBuildClick, ISpellFactoryUISlotHandler slotHandler)
		{
			_onCancelBuildClick = onCancelBuildClick;
			_slotHandler = slotHandler;
		}
	}
}
