using System;
using Sh;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// One colour button for an emblem icon: shows the clan colour, marks itself when selected, and
	/// reports its colour id on click.
	/// </summary>
	public class IconEmblemColorItem : MonoBehaviour
	{
		[SerializeField] private Image _color;
		[SerializeField] private GameObject _selection;
		[SerializeField] private Button _button;

		private int _colorId;
		private Action<int> _onSelected;

		public void Init(int colorId, Action<int> onSelected)
		{
			_colorId = colorId;
			_onSelected = onSelected;
			if (_color != null)
			{
				ClanColor color = DataHelper.Clans.GetClanColor(colorId);
				if (color != null)
					_color.color = UIUtils.HexToColor(color.UiHexColor);
			}
			Select(false);
			if (_button != null)
			{
				_button.onClick.RemoveListener(OnClick);
				_button.onClick.AddListener(OnClick);
			}
		}

		public int GetColorId()
		{
			return _colorId;
		}

		public void Select(bool selected)
		{
			if (_selection != null)
				_selection.SetActive(selected);
		}

		public void OnClick()
		{
			_onSelected?.Invoke(_colorId);
		}
	}
}
