/*
 * Shows a rank change as an up or down arrow plus its magnitude, or "=" with no arrow when the
 * change is zero.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class RatingPlaceDiff : MonoBehaviour
	{
		[SerializeField]
		private VerticalLayoutGroup _layout;

		[SerializeField]
		private Image _diffArrow;

		[SerializeField]
		private Text _diffText;

		[SerializeField]
		private SpriteStorage _spriteStorage;

		public void Init(int diff)
		{
			if (diff == 0)
			{
				_diffArrow.gameObject.SetActive(false);
				_diffText.text = "=";
				_layout.padding.bottom = 0;
			}
			else if (diff > 0)
			{
				_diffArrow.gameObject.SetActive(true);
				_diffArrow.sprite = _spriteStorage.GetSprite("up");
				// Sibling order puts the arrow above the number in the vertical layout for gains
				// and below it for drops. The bottom padding is set to a matching value for each
				// case.
				_diffArrow.transform.SetAsFirstSibling();
				_diffText.text = diff.ToString();
				_layout.padding.bottom = -10;
			}
			else
			{
				_diffArrow.gameObject.SetActive(true);
				_diffArrow.transform.SetAsLastSibling();
				_diffArrow.sprite = _spriteStorage.GetSprite("down");
				// Text shows the magnitude only, so -3 displays "3" beside the down arrow.
				_diffText.text = Mathf.Abs(diff).ToString();
				_layout.padding.bottom =  10;
			}
		}
	}
}
