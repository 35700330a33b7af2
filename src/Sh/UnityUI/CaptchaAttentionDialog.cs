/*
 * Displays the captcha debuff warning with the failed-attempt count and the remaining debuff time
 * formatted to two units. The text is built on Awake and rebuilt in Update whenever the server
 * time has moved past the last check.
 */
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class CaptchaAttentionDialog : BaseDialog
	{
		[SerializeField]
		private Text _messageText;

		private int _lastCheckTime = 0;
		
		private void Awake()
		{
			RefreshMessageText();
		}

		private void Update()
		{
			if (_lastCheckTime < GameTime.ServerTime)
			{
				_lastCheckTime = GameTime.ServerTime;
				RefreshMessageText();
			}
		}

		private void RefreshMessageText()
		{
			var failedAttemptsCount = DataHelper.CaptchaData.AttemptsCount;
			var debuffExpireTime = Main.Instance.Session.Captcha.DebuffExpireTime();
			_messageText.text = Sh.Localization.Get("LID.Captcha.NewDebuf.Description", failedAttemptsCount,
				DateUtils.FormatSeconds(debuffExpireTime, 2));
		}
	}
}
