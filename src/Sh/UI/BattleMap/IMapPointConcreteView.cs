/*
 * Declares a map point view with a click handler, an icon Image with its offset, an active check
 * and a title RectTransform.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI.BattleMap
{
	public interface IMapPointConcreteView
	{
		void HandleClick();

		Image Icon { get; }

		Vector2 IconOffset { get; }

		bool IsActive();

		RectTransform TitleTransform { get; }
	}
}
