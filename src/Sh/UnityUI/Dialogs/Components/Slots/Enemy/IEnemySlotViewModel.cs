/*
 * Supplies an enemy slot view with its icon, battle class sprite and its visibility, boss status
 * and click handling.
 */
using Sh.UI.Helpers;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Components.Slots.Enemy
{
	public interface IEnemySlotViewModel
	{
		IRawImageIconApplier GetIconApplier();
		bool IsBattleClassVisible();
		Sprite GetBattleClassSprite();
		bool IsBoss();
		void HandleClick();
	}
}
