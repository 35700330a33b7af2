using System;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// One emblem back in the emblem picker: the back drawn in its frame; a click selects it.
	/// </summary>
	public class EmblemBackItem : MonoBehaviour
	{
		[SerializeField] private ClanEmblemView _emblem;
		[SerializeField] private Button _button;

		private int _backId;
		private Action<int> _onSelected;

		public void Init(int frameId, int backId, Action<int> onSelected)
		{
			_backId = backId;
			_onSelected = onSelected;
			if (_emblem != null)
				_emblem.InitForBack(frameId, backId);
			if (_button != null)
			{
				_button.onClick.RemoveListener(OnClick);
				_button.onClick.AddListener(OnClick);
			}
		}

		public int GetBackId()
		{
			return _backId;
		}

		public void OnClick()
		{
			_onSelected?.Invoke(_backId);
		}
	}
}
