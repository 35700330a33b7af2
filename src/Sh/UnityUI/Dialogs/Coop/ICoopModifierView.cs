/*
 * View initialized from a battle modifier, which may be null.
 */
using JetBrains.Annotations;
using Sh.Modifiers;

namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopModifierView
	{
		void Init([CanBeNull] IBattleModifier presenter);
	}
}
