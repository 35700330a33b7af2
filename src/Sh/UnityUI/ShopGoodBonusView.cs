/*
 * Shows a slot's bonus area in exactly one of three modes: plain coloured text, a titled countdown
 * timer, or a price with a resource icon and bonus text. Every Show method first deactivates all
 * three sub-objects and then activates only its own, so switching modes never leaves two visible.
 * Hide does the same and also deactivates the whole view.
 */
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ShopGoodBonusView : MonoBehaviour
	{
		[SerializeField] private GameObject _deaultObject;
		[SerializeField] private Text _deaultText;
		
		[SerializeField] private GameObject _timerObject;
		[SerializeField] private Text _timerTitle;
		[SerializeField] private Text _timerValue;
		/// <summary>
		/// Counts down from the seconds passed to ShowTimerView; _timerValue only gets its colour
		/// here.
		/// </summary>
		[SerializeField] private Timer _timer;
		
		[SerializeField] private GameObject _priceObject;
		[SerializeField] private Text _priceTitle;
		[SerializeField] private Image _priceIcon;
		[SerializeField] private Text _priceText;
		[SerializeField] private Text _priceBonusText;
		
		public void ShowDefaultView(string text, Color color)
		{
			HideAllContent();
			gameObject.SetActive(true);
			_deaultObject.SetActive(true);

			_deaultText.text = text;
			_deaultText.color = color;
		}
		
		public void ShowTimerView(string timeTitle, int seconds, Color color)
		{
			HideAllContent();
			gameObject.SetActive(true);
			_timerObject.SetActive(true);
			
			_timerTitle.text = timeTitle;
			_timer.Init(seconds);
			_timerValue.color = color;
		}
		
		public void ShowPriceView(string title, ResourceType resourceType, int value, string bonusText)
		{
			HideAllContent();
			gameObject.SetActive(true);
			_priceObject.SetActive(true);

			// The title, bonus text and icon may be left unassigned in a prefab, so each is set
			// only if present.
			if (_priceTitle != null) _priceTitle.text = title;
			if (_priceBonusText != null) _priceBonusText.text = bonusText;
			// Positive values get a "+ " prefix: 50 shows as "+ " and the formatted 50, while 0 or
			// negatives show the formatted number alone.
			_priceText.text = (value > 0 ? "+ " : string.Empty) + StringUtils.FormatInt(value);
			if(_priceIcon) _priceIcon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resourceType);
		}

		public void Hide()
		{
			HideAllContent();
			gameObject.SetActive(false);
		}
		
		private void HideAllContent()
		{
			_deaultObject.SetActive(false);
			_timerObject.SetActive(false);
			_priceObject.SetActive(false);
		}
	}
}
