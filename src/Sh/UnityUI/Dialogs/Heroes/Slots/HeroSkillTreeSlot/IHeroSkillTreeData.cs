/*
 * Skill tree slot data: the constellation item, icon flags, uniqueness, activity, empty-level
 * state, background color, and drag and click handling.
 */
using Sh.Heroes.SkillTree;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Heroes.Slots.HeroSkillTreeSlot
{
	public interface IHeroSkillTreeData
	{
		IHeroConstellationItem GetItemData();
		bool HasPlusIcon();
		bool NeedShowIcon();
		bool NeedDesaturatedIcon();
		bool IsUnique();
		bool IsActive();
		bool IsEmptyLevel();
		Color GetBackgroundColor();
		bool CanDrag();
		bool CanClick();
		void OnClick();
	}
}
