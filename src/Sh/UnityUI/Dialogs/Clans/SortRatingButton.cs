/*
 * Switches a sort button's background and arrow between their pressed and default sprites
 * together, so both images always show the same state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Clans
{
	public class SortRatingButton : MonoBehaviour
	{
		[SerializeField]
		private Image _backImage;

		[SerializeField]
		private Image _arrowImage;

		[SerializeField]
		private Sprite _defaultArrowSprite;

		[SerializeField]
		private Sprite _pressedArrowSprite;
		
		[SerializeField]
		private Sprite _defaultButtonSprite;

		[SerializeField]
		private Sprite _pressedButtonSprite;

		public void SetPressedState(bool pressed)
		{
			_backImage.sprite = pressed ? _pressedButtonSprite : _defaultButtonSprite;
			_arrowImage.sprite = pressed ? _pressedArrowSprite : _defaultArrowSprite;
		}
	}
}
