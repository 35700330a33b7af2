/*
 * One selectable emblem in the picker. Init sets the sprite for the icon id, tints it by clan
 * colour, and wires the button to report the id back to the given callback.
 */
using System;
using Sh;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// One emblem icon in the emblem picker, tinted with a clan colour (0: untinted); a click
	/// selects it.
	/// </summary>
	public class EmblemIconItem : MonoBehaviour
	{
		[SerializeField] private Image _icon;
		[SerializeField] private Button _button;

		private int _iconId;
		private Action<int> _onSelected;

		public void Init(int iconId, Action<int> onSelected, int colorId)
		{
			_iconId = iconId;
			_onSelected = onSelected;
			if (_icon != null)
			{
				_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(ClanEmblemView.IconId + iconId + ".png");
				// White is set first so that a reused item loses an earlier tint. Colour 0, or a
				// colour the settings do not have, leaves the icon white.
				_icon.color = Color.white;
				if (colorId != 0)
				{
					ClanColor color = DataHelper.Clans.GetClanColor(colorId);
					if (color != null)
						_icon.color = UIUtils.HexToColor(color.UiHexColor);
				}
			}
			if (_button != null)
			{
				// Removing before adding keeps a repeated Init from calling back twice per click.
				_button.onClick.RemoveListener(OnClick);
				_button.onClick.AddListener(OnClick);
			}
		}

		public int GetIconId()
		{
			return _iconId;
		}

		public void OnClick()
		{
			_onSelected?.Invoke(_iconId);
		}
	}
}
