/*
 * Shows a squad's power as localized text with the number formatted, and lets its anchor hide or
 * show that text.
 */
using Scripts.UnityUI.LocationObjectsElements;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.LocationObjectsElements
{
	public class VisitBarraksPowerUiObject : MonoBehaviour, IVisibleAnchorUIContent
	{
		[SerializeField]
		private Text _text;

		public void Init(int squadPower)
		{
			_text.text = Localization.Get("LID.Visit.SquadPower", StringUtils.FormatInt(squadPower));
		}

		public void SetVisible(bool value)
		{
			_text.gameObject.SetActive(value);
		}
	}
}
