/*
 * A plain C# class, not a MonoBehaviour, implementing ICoopModifierView; Init accepts an
 * IBattleModifier.
 */
using Sh.Modifiers;
using UnityEngine;
using Sh.ResourceLoading.Icons;
using UnityEngine.UI;
using Sh.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	public class CoopModifierView : ICoopModifierView
	{
		public void Init(IBattleModifier presenter)
		{
		}
	}
}
