/*
 * Shows a unit stat's icon next to its remaining training time, and switches the text to a
 * localized ready message once no time is left. SetVisible hides or shows only the text.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh;
using Sh.Settings;

namespace Scripts.UnityUI.LocationObjectsElements
{
	public class UnitTrainTime : MonoBehaviour, IVisibleAnchorUIContent
	{
		[SerializeField]
		private Text _text;
		[SerializeField]
		private Image _icon;

		public void Init(UnitStat stat)
		{
			_icon.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(stat);
		}

		public void SetTime(int timeRest)
		{
			// Zero and negative remaining seconds both count as finished.
			if (timeRest <= 0)
			{
				_text.text = Localization.Get("LID.Window.Training.Ready");
			}
			else
			{
				_text.text = DateUtils.FormatSeconds(timeRest, 2);
			}
		}

		public void SetVisible(bool value)
		{
			_text.gameObject.SetActive(value);
		}
	}
}
