/*
 * Shows one stat row, made of an icon and a value label, with an optional background.
 */
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class UnitStatLine : MonoBehaviour
	{
		[SerializeField]
		private Image _background;
		[SerializeField]
		private Image _statIcon;
		[SerializeField]
		private Text _valueLabel;

		public void Init(Sprite icon, int value, bool withBack)
		{
			 _statIcon.sprite = icon;
			_valueLabel.text = StringUtils.FormatInt(value);

			// The background is optional in the prefab; when it is present, its visibility follows
			// withBack.
			if (_background != null)
			{
				_background.enabled = withBack;
			}
		}

		public void Init(UnitStat stat, string valueText)
		{
			// This overload takes the icon from the shared stat icon storage and always hides the
			// background.
			_statIcon.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(stat);
			_valueLabel.text = valueText;

			if (_background != null)
			{
				_background.enabled = false;
			}
		}
	}
}
