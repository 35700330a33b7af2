/*
 * Shows one point slot: the character nick, formatted power and filled image when a squad is
 * placed, all hidden when it is removed. A click reports the slot index given in Init to the
 * callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars
{
	public class ClanWarPointSlot : MonoBehaviour
	{
		[SerializeField]
		private Text _characterNick;

		[SerializeField]
		private RectTransform _filledSlotImage;

		[SerializeField]
		private Text _power;

		private int _index;

		private Action<int> _onClickAction;

		public void Init(int index, Action<int> onClickAction)
		{
			_index = index;
			_onClickAction = onClickAction;
		}

		public void PlaceSquad(string characterName, int power)
		{
			SetElementsVisibility(true);
			_characterNick.text = characterName;
			_power.text = StringUtils.FormatInt(power);
		}

		public void RemoveSquad()
		{
			SetElementsVisibility(false);
		}

		private void SetElementsVisibility(bool value)
		{
			_characterNick.gameObject.SetActive(value);
			_power.gameObject.SetActive(value);
			_filledSlotImage.gameObject.SetActive(value);
		}

		public void OnClick()
		{
			if (_onClickAction != null)
			{
				_onClickAction(_index);
			}
		}

		/// <summary>
		/// Emptiness is read from whether the nick is active in the hierarchy, so the slot also
		/// reports empty when a parent object is inactive.
		/// </summary>
		public bool IsEmpty()
		{
			return !_characterNick.gameObject.activeInHierarchy;
		}
	}
}
