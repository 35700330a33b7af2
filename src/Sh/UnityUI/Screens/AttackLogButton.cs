/*
 * Turns the attack log button red with a countdown while the owner's time until attack
 * availability is positive, and returns it to the default look when that time ends. It listens to
 * the owner's change event while enabled, and it also schedules its own recheck once the given
 * time has elapsed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	public class AttackLogButton : MonoBehaviour
	{
		[SerializeField]
		private Sprite _defaultSprite;
		
		[SerializeField]
		private Sprite _redSprite;
		
		[SerializeField]
		private Image _btnImage;
		
		[SerializeField]
		private Timer _timer;
		
		private Coroutine _coroutine;

		private void OnEnable()
		{
			Main.Instance.Session.Owner.OnAvailableForAttackTimeChanged += RefreshButton;
			RefreshButton(Main.Instance.Session.Owner.AvailableForAttackTimeLeft);
		}

		private void OnDisable()
		{
			Main.Instance.Session.Owner.OnAvailableForAttackTimeChanged -= RefreshButton;
		}
		
		public void RefreshButton(int time)
		{
			if (time > 0)
			{
				_btnImage.sprite = _redSprite;
				_timer.gameObject.SetActive(true);
				_timer.Init(time, null);
				if (_coroutine != null)
				{
					StopCoroutine(_coroutine);
				}
				// Stopping the previous wait first means only the latest time schedules a recheck.
				// For example, with a time of 30, the remaining time is read again after 30
				// seconds, and if it is zero the default look returns.
				_coroutine = StartCoroutine(WaitEndOfTime(time));
			}
			else
			{
				_btnImage.sprite = _defaultSprite;
				_timer.gameObject.SetActive(false);					
			}
		}

		private IEnumerator WaitEndOfTime(int time)
		{
			yield return new WaitForSeconds(time);
			RefreshButton(Main.Instance.Session.Owner.AvailableForAttackTimeLeft);
		}
	}
}
