using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction.Commands;
using Sh.Utils.Log;
using CrusadeSpell = Sh.ServerInteraction.CrusadeSpell;

namespace Sh.Crusade
{
	/// <summary>
	/// The campaign's spells by slot: active slots (prepared ones first, then purchased ones) and
	/// the reserve. Moves are sent to the server as they are made.
	/// </summary>
	public class CrusadeSpellsManager
	{
		public event Action Updated;

		private Dictionary<int, CrusadeSpell> _activeSpells = new Dictionary<int, CrusadeSpell>();
		private Dictionary<int, CrusadeSpell> _reserveSpells = new Dictionary<int, CrusadeSpell>();

		public int PreparedSpellSlotCount { get; private set; }

		public int PurchasedSpellSlotCount { get; private set; }

		public void Init(int preparedSlotCount, int purchasedSlotCount, IEnumerable<CrusadeSpell> activeSpells, IEnumerable<CrusadeSpell> reserveSpells)
		{
			PreparedSpellSlotCount = preparedSlotCount;
			PurchasedSpellSlotCount = purchasedSlotCount;
			Update(activeSpells, reserveSpells);
		}

		public void Update(IEnumerable<CrusadeSpell> activeSpells, IEnumerable<CrusadeSpell> reserveSpells)
		{
			_activeSpells = activeSpells.ToDictionary(spell => spell.Index, spell => spell);
			_reserveSpells = reserveSpells.ToDictionary(spell => spell.Index, spell => spell);
			CallUpdated();
		}

		/// <summary>
		/// A bought or changed spell, put in its slot.
		/// </summary>
		public void UpdateSpell(CrusadeSpell spell, bool isActive)
		{
			(isActive ? _activeSpells : _reserveSpells)[spell.Index] = spell;
			CallUpdated();
		}

		public Dictionary<int, CrusadeSpell> GetActiveCrusadeSpells()
		{
			return new Dictionary<int, CrusadeSpell>(_activeSpells);
		}

		public Dictionary<int, CrusadeSpell> GetReserveCrusadeSpells()
		{
			return new Dictionary<int, CrusadeSpell>(_reserveSpells);
		}

		public bool IsSlotForPurchased(int activeSlotIndex)
		{
			return activeSlotIndex >= PreparedSpellSlotCount;
		}

		/// <summary>
		/// The bought spell of that kind, active or in reserve; null when none was bought.
		/// </summary>
		public CrusadeSpell GetPurchasedSpell(int spellId)
		{
			return _activeSpells.Values.Concat(_reserveSpells.Values).FirstOrDefault(spell => spell.IsPurchased && spell.SpellId == spellId);
		}

		public int GetTotalSpellsCount(int spellId)
		{
			return _activeSpells.Values.Concat(_reserveSpells.Values).Where(spell => spell.SpellId == spellId).Sum(spell => spell.Count);
		}

		/// <summary>
		/// Either slot may be empty, not both; an empty slot takes the other spell.
		/// </summary>
		public bool TrySwapActiveSpells(int index1, int index2)
		{
			if (!_activeSpells.ContainsKey(index1) && !_activeSpells.ContainsKey(index2))
			{
				Logger.Error("Invalid active spell indices. Cant swap empty items");
				return false;
			}
			CrusadeSpell first;
			CrusadeSpell second;
			_activeSpells.TryGetValue(index1, out first);
			_activeSpells.TryGetValue(index2, out second);
			Put(_activeSpells, index1, second);
			Put(_activeSpells, index2, first);
			CrusadeCommands.SwapActiveCrusadeSpells(index1, index2);
			return true;
		}

		public bool TrySwapActiveAndReserveSpells(int activeIndex, int reserveIndex)
		{
			CrusadeSpell reserve;
			if (!_reserveSpells.TryGetValue(reserveIndex, out reserve))
			{
				Logger.Error("Invalid reserve spell index");
				return false;
			}
			CrusadeSpell active;
			_activeSpells.TryGetValue(activeIndex, out active);
			_activeSpells[activeIndex] = reserve;
			Put(_reserveSpells, reserveIndex, active);
			CrusadeCommands.SwapCrusadeSpells(activeIndex, reserveIndex);
			return true;
		}

		/// <summary>
		/// The spell goes to a new reserve slot after the highest one.
		/// </summary>
		public bool TryRemoveActiveSpell(int activeIndex, out int reserveIndex)
		{
			reserveIndex = 0;
			CrusadeSpell spell;
			if (!_activeSpells.TryGetValue(activeIndex, out spell))
			{
				return false;
			}
			_activeSpells.Remove(activeIndex);
			reserveIndex = _reserveSpells.Count == 0 ? 0 : _reserveSpells.Keys.Max() + 1;
			_reserveSpells[reserveIndex] = spell;
			CrusadeCommands.SwapCrusadeSpells(activeIndex, reserveIndex);
			return true;
		}

		private static void Put(Dictionary<int, CrusadeSpell> slots, int index, CrusadeSpell spell)
		{
			if (spell == null)
			{
				slots.Remove(index);
			}
			else
			{
				slots[index] = spell;
			}
		}

		private void CallUpdated()
		{
			if (Updated != null)
			{
				Updated();
			}
		}
	}
}
