/*
 * Draws a rank badge. Places 1 to 3 get the prize image tinted with _prizePlaceColors[place - 1],
 * and other places use the simple image. The three public entry points differ only in how
 * non-prize places are shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class RatingPlace : MonoBehaviour
	{
		[SerializeField]
		private Image _prizePlaceImage;

		[SerializeField]
		private List<Color> _prizePlaceColors;

		[SerializeField]
		private Image _simplePlaceImage;

		[SerializeField]
		private Text _placeText;

		public void InitForSelf(int place)
		{
			_simplePlaceImage.gameObject.SetActive(false);
			_prizePlaceImage.gameObject.SetActive(true);
			// Index 3 is the own-row tint, so _prizePlaceColors needs at least four entries. For
			// places 1 to 3, InitPrizePlace then overrides it.
			_prizePlaceImage.color = _prizePlaceColors[3];

			if (place > 0 && place <= 3)
			{
				InitPrizePlace(place);
			}
			else
			{
				_placeText.text = place.ToString();
			}
		}

		public void InitForConcretePlace(int place)
		{
			if (place > 0 && place <= 3)
			{
				InitPrizePlace(place);
			}
			else
			{
				_prizePlaceImage.gameObject.SetActive(false);
				_simplePlaceImage.gameObject.SetActive(true);
				_placeText.text = StringUtils.FormatInt(place);
			}
		}

		public void Init(int place)
		{
			if (place > 0 && place <= 3)
			{
				InitPrizePlace(place);
			}
			else
			{
				InitSimplePlace(place);
			}
		}

		private void InitPrizePlace(int place)
		{
			_simplePlaceImage.gameObject.SetActive(false);
			_prizePlaceImage.gameObject.SetActive(true);
			_prizePlaceImage.color = _prizePlaceColors[place - 1];
			_placeText.text = place.ToString();
		}

		private void InitSimplePlace(int place)
		{
			_prizePlaceImage.gameObject.SetActive(false);
			_simplePlaceImage.gameObject.SetActive(true);
			// Out-of-range places collapse to a bound: with a rating length of 100, place 150 or 0
			// shows ">100".
			_placeText.text = (place <= DataHelper.GetRatingLength() && place > 0) ? place.ToString() : string.Format(">{0}", DataHelper.GetRatingLength());
		}
	}
}
