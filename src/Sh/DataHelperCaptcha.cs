/*
 * Reads captcha settings: the attempt count, the solve cooldown, and the LID string for each
 * question id.
 */
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh
{
	public class DataHelperCaptcha : IDataHelperElement
	{
		/// <summary>
		/// Both properties read the message directly, with no fallback value.
		/// </summary>
		public int AttemptsCount { get { return _captchaSettings.GetMessage().Attempts; }}

		public int SolveCaptchaCooldown { get { return _captchaSettings.GetMessage().SolveCaptchaCooldown; }}
		
		private readonly IMessageWrapper<CaptchaSettings> _captchaSettings;

		public DataHelperCaptcha()
		{
			_captchaSettings = MessagesReaderFactory.CreateForMessage(CaptchaSettings.DefaultInstance, 754u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader) { _captchaSettings.SetDataReader(reader); }

		public void Clear() { _captchaSettings.Clear(); }

		public string GetLID(int id)
		{
			var questionsData = _captchaSettings.GetMessage().QuestionsList.FirstOrDefault(q => q.Id == id);

			if(questionsData == null)
			{
				Logger.Error("DataHelperCaptcha.GetLID no lid for id:" + id);
				// An unknown id logs an error and falls back to the first question. When there are
				// no questions, the result is an empty string.
				questionsData = _captchaSettings.GetMessage().QuestionsList.Count > 0 ? _captchaSettings.GetMessage().QuestionsList[0] : null;
			}

			return questionsData != null ? questionsData.LID : string.Empty;
		}
	}
}
