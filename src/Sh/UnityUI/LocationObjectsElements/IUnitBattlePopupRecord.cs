/*
 * Popup record that creates its content in a given container and releases it.
 */
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements
{
	public interface IUnitBattlePopupRecord
	{
		void CreateContent(RectTransform container);

		void ReleaseContent();
	}
}
