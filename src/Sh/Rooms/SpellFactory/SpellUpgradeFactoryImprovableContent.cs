/*
 * Describes one spell whose grade an offer would raise, reporting the current grade as the old
 * level, the target grade as the new level and the spell's icon. It always reports that an old
 * level exists and that the spell slot is used. Instances sort by passing their wrapped spells to
 * the upgrade dialog's spell ordering.
 */
using UnityEngine;
using Sh.Checkers;
using Sh.Offers.Logic;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.SpellFactories;
using Sh.Utils.Log;

namespace Sh.Rooms.SpellFactory
{
	public class SpellUpgradeFactoryImprovableContent : IImprovableByOfferRoomContent
	{
		private readonly    int            _newLevel, _currentLevel;
		private readonly    Spell          _spell;

		public SpellUpgradeFactoryImprovableContent(Spell spell, int currentLevel, int newLevel)
		{
			_spell = spell;
			_newLevel = newLevel;
			_currentLevel = currentLevel;
		}

		public int GetNewLevel()
		{
			return _newLevel;
		}

		public bool HasOldLevel()
		{
			return true;
		}

		public int GetOldLevel()
		{
			return _currentLevel;
		}

		public bool ShouldUseSpellSlot()
		{
			return true;
		}

		public Sprite GetIconSprite()
		{
			return Main.Instance.ResourcesManager.Icons.Get(_spell.Icon);
		}
		
		public static int Sort(SpellUpgradeFactoryImprovableContent a, SpellUpgradeFactoryImprovableContent b)
		{
			return SpellUpgradeFactoryDialog.SortSpells(a._spell, b._spell);
		}
	}
}
