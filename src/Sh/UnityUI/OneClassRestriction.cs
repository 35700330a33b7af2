/*
 * Shows one stat requirement as an icon and a value label. The label's color marks the requirement
 * as passed (green), failed (red) or unknown (white).
 */
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class OneClassRestriction : MonoBehaviour
	{
		[SerializeField] private Image _statIcon;
		[SerializeField] private Text _statValueLabel;

		public static Color upParameterColor = new Color(70f / 255f, 254f / 255f, 46f / 255f);
		public static Color downParameterColor = new Color(254f / 255f, 70f / 255f, 46f / 255f);

		public void Init(UnitStat stat, string value)
		{
			_statIcon.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(stat);
			_statValueLabel.text = value;
			// Init always starts in the passed color, so SetPassed or SetUnknownParameterColor has
			// to run after it to show any other state.
			_statValueLabel.color = upParameterColor;
		}

		public void SetPassed(bool value)
		{
			_statValueLabel.color = value ? upParameterColor : downParameterColor;
		}

		public void SetUnknownParameterColor()
		{
			_statValueLabel.color = Color.white;
		}
	}
}
