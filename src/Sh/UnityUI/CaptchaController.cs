/*
 * Client-side state for the captcha debuff. It keeps the server's debuff and captcha timers plus
 * the current question and answer ids, opens the captcha or warning dialog after battles and
 * location loads, and sends answers or skips through CaptchaCommands. Server state arrives through
 * Init, InitFromCrusade or a validation response and is copied in ProcessingResponse, which raises
 * OnGetCaptchaEvent for an open CaptchaDialog. Validation results go out through
 * OnValidateCaptchaEvent. A time-step subscription skips an expired captcha and clears everything
 * once the debuff runs out, and Dispose removes the constructor's two global subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.UnityUI.Screens;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.UnityUI
{
	public class CaptchaController
	{
		public event Action OnGetCaptchaEvent;
		public event Action<bool> OnValidateCaptchaEvent;

		private bool _isCaptchaRequired = false;
		private int _lastCheckTime = 0;
		private bool _isWaitingResponse = false;

		private int _debuffExpireTime = 0; // таймер для разблокирования следующей попытки решить Капчу и/или разблокирования активностей
		private int _captchaExpireTime = 0; // таймер для разблокирования капчи, после чего необходимо вновь получить данные о текущей капче

		private int _questionId = 0; // данные текущей Капчи
		private List<int> _answersList = null;

		private bool _attackFailReasonCaptcha = false;

		private CaptchaAttentionDialog _captchaAttentionDialog;
					
		private bool _afterBattleCaptchaWindowWasShowAlready = false;
		
		public CaptchaController()
		{
			_isWaitingResponse = false;
			AfterLocationLoadedCommands.Instance.AfterLocationLoadedAndCommandPackParsed += OnAfterLocationLoaded;
			Main.Instance.TimeUpdater.TimeStepPerformed += OnTimeTick;
		}

		public void Init(CaptchaDebuffStateResponse data)
		{
			// A null response, or one without debuff state, means no captcha is required, and no
			// other state is touched.
			_isCaptchaRequired = data != null && data.HasCaptchaDebuffState;
			if (!_isCaptchaRequired)
				return;
			
			ProcessingResponse(data.CaptchaDebuffState);

			if (Game.IsOurNormalLocation())
				Main.Instance.ScreenManager.GetScreen<MainScreen>().TryRefreshMainButtons();
		}
		
		public void InitFromCrusade(CaptchaDebuffState data)
		{
			if (data == null)
				return;
			// Unlike Init, a present state always marks the captcha as required, and the
			// main-screen buttons are not refreshed.
			_isCaptchaRequired = true;
			ProcessingResponse(data);
		}

		public void OnCrusadeBattleEndAndShowDialog()
		{
			CheckForBattleDebuff();
		}

		private void OnAfterLocationLoaded()
		{
			if (!Game.IsOurNormalLocation())
				return;

			if (!_isCaptchaRequired)
				return;

			// A failed attack caused by the captcha opens the dialog once and then resets the
			// flag.
			if (_attackFailReasonCaptcha)
			{
				CheckForBattleDebuff();
				_attackFailReasonCaptcha = false;
			}
			else
			{
				var result = Main.Instance.Session.LastBattleResult.Get();
				// After one of the listed battle types the dialog is shown at most once, until
				// Clear resets the flag.
				if (result != null && !_afterBattleCaptchaWindowWasShowAlready)
				{
					if (result.InitialState.BattleType == BattleType.PORTAL_BATTLE_TYPE
					    || result.InitialState.BattleType == BattleType.TOURNEY_BATTLE_TYPE
					    || result.InitialState.BattleType == BattleType.CRUSADE_BATTLE_TYPE
					    || result.InitialState.BattleType == BattleType.PVP_BATTLE_TYPE
						|| result.InitialState.BattleType == BattleType.PVE_BATTLE_TYPE
					    || result.InitialState.BattleType == BattleType.INVASION_BATTLE_TYPE)
					{
						CheckForBattleDebuff();
						_afterBattleCaptchaWindowWasShowAlready = true;
					}
				}
			}
		}

		public int SolveCaptchaCooldown
		{
			// Seconds before another answer may be sent, never below 0; e.g. last check at 1000,
			// cooldown 30 and server time 1010 give 20.
			get { return Math.Max(_lastCheckTime + DataHelper.CaptchaData.SolveCaptchaCooldown - GameTime.ServerTime, 0); }
		}

		public bool NeedWaitBetweenCheck
		{
			// True while fewer than the cooldown seconds have passed since the last answered
			// check; with _lastCheckTime still 0 it turns false once server time reaches the
			// cooldown.
			get { return GameTime.ServerTime - _lastCheckTime < DataHelper.CaptchaData.SolveCaptchaCooldown; }
		}

		public bool CheckForBattleDebuff()
		{
			// Returns true only when neither a debuff nor a pending captcha blocks the caller;
			// otherwise it opens the matching dialog and returns false, and an active debuff takes
			// priority over the captcha.
			if (IsDebuffActive())
			{
				_captchaAttentionDialog = Main.Instance.GuiManager.ShowDialog<CaptchaAttentionDialog>();
				return false;
			}
			else if (_isCaptchaRequired)
			{
				var dialog = Main.Instance.GuiManager.ShowDialog<CaptchaDialog>();
				dialog.Init(this);
				return false;
			}
			return true;
		}

		public int GetQuestionId()
		{
			return _questionId;
		}

		public List<int> GetAnswerList()
		{
			return _answersList;
		}

		public int DebuffExpireTime()
		{
			// Remaining seconds, not the absolute expiry: expiry 1200 at server time 1150 gives
			// 50.
			return Math.Max(_debuffExpireTime - GameTime.ServerTime, 0);
		}

		public int GetCaptchaExpireTime()
		{
			return _captchaExpireTime;
		}
		
		public bool IsDebuffActive()
		{
			var timeToDebuffEnd = DebuffExpireTime();
			return timeToDebuffEnd > 0;
		}

		public void ValidateCaptcha(List<int> slotIds)
		{
			// Only one check is sent at a time; further calls are dropped until the response
			// clears the flag.
			if (!_isWaitingResponse)
			{
				_isWaitingResponse = true;
				CaptchaCommands.CheckCaptcha(slotIds, OnCaptchaValidationResponse);
			}
		}

		private void OnCaptchaValidationResponse(BaseResponse response)
		{
			var data = response.GetExtension<CaptchaDebuffStateResponse>(CaptchaDebuffStateResponse.Cmd);
			// A response without the extension only releases the in-flight flag, so the solve
			// cooldown is not restarted.
			if (data == null)
			{
				Logger.Error("Captchacontroller.OnCaptchaValidationResponse: data is null");
				_isWaitingResponse = false;
				return;
			}
			
			// Starting the cooldown here makes NeedWaitBetweenCheck block
			// CaptchaDialog.ConfirmClick for the cooldown after every answered check.
			_lastCheckTime = GameTime.ServerTime;
			_isWaitingResponse = false;
			Init(data);
			// Missing debuff state means the answer was accepted, so the state is cleared and
			// listeners receive true.
			if (!data.HasCaptchaDebuffState)
			{
				Clear();
			}
			
			OnValidateCaptchaEvent?.Invoke(!data.HasCaptchaDebuffState);
		}

		private void ProcessingResponse(CaptchaDebuffState data)
		{
			_debuffExpireTime = data.DebuffExpireTime;
			// Zeroed first so that a state without a captcha leaves no expiry for OnTimeTick to
			// act on; the question and answers keep their previous values.
			_captchaExpireTime = 0;
			if (data.HasCaptcha)
			{
				_questionId = data.Captcha.QuestionId;
				_answersList = data.Captcha.AnswersList.ToList();
				_captchaExpireTime = data.Captcha.ExpireTime;
			}

			OnGetCaptchaEvent?.Invoke();
		}

		public void OnCloseCaptchaWindow(bool showDebuffWarning)
		{
			// Closing the window while no debuff is active tells the server that the captcha was
			// skipped.
			if (!IsDebuffActive() && _isCaptchaRequired)
				CaptchaCommands.SkipCaptcha();
			
			if (showDebuffWarning && _isCaptchaRequired)
			{
				var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
				dialog.InitOkDialog(Sh.Localization.Get("LID.Attention"),
					Sh.Localization.Get("LID.Captcha.Debuf.Description"), Sh.Localization.Get("LID.Ok"));
			}
		}

		private void OnTimeTick()
		{
			// An expired captcha is skipped only while online and with no debuff active; zeroing
			// the expiry stops the skip from repeating on later ticks.
			if (_captchaExpireTime > 0 && _captchaExpireTime < GameTime.ServerTime && !IsDebuffActive() && ServerConnector.Instance.IsOnline())
			{
				CaptchaCommands.SkipCaptcha();
				_captchaExpireTime = 0;
			}
			
			// Clears once a debuff that had been set has run out.
			if (_isCaptchaRequired && _debuffExpireTime > 0 && !IsDebuffActive())
			{
				Clear();
			}

		}

		private void Clear()
		{
			HideButtonOnMainScreen();
			_isCaptchaRequired = false;
			_attackFailReasonCaptcha = false;
			_afterBattleCaptchaWindowWasShowAlready = false;
			_captchaExpireTime = 0;
			// The warning may have been opened by CheckForBattleDebuff or ShowBattleDebuffDialog;
			// hiding it here stops it from outliving the debuff.
			if (_captchaAttentionDialog != null)
				_captchaAttentionDialog.Hide(false);
		}

		private void HideButtonOnMainScreen()
		{
			if (Game.IsOurNormalLocation())
				Game.Instance.GetMainScreen().DisableButton(ButtonType.Captcha);
		}

		public void Dispose()
		{
			AfterLocationLoadedCommands.Instance.AfterLocationLoadedAndCommandPackParsed -= OnAfterLocationLoaded;
			Main.Instance.TimeUpdater.TimeStepPerformed -= OnTimeTick;
		}

		public void ShowBattleDebuffDialog()
		{
			_captchaAttentionDialog =
				Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.CaptchaAttentionDialog>();
		}

		public void SetAttackFailReason()
		{
			_attackFailReasonCaptcha = true;
		}
	}
}
