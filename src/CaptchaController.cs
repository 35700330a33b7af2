/*
 * Tracks whether the player must solve a captcha, requests puzzles and sends answers through
 * CaptchaCommands, and reports server replies to subscribers through two events. The constructor
 * subscribes to the location-loaded notification, so Dispose must be called to remove that
 * handler. Init sets the required flag, and a valid answer clears it along with the debuff alert.
 * The attempt count and the server time of the last reply feed IsMaxAttempt, LeftTime and
 * NeedWait.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Screens;
using UnityEngine;

public class CaptchaController
{
    /// <summary>
    /// Starts true and is cleared only by a valid answer; ShowDebufWindowIfNeeded reads it.
    /// </summary>
    bool _needDebufAlert;
    int _attemptCount;
    /// <summary>
    /// Server time of the last validation reply. It starts at zero, so before any reply NeedWait
    /// compares the full server time against the cooldown.
    /// </summary>
    int _lastCheckTime;
    /// <summary>
    /// Blocks a second check while one is in flight. It is reset on every reply, including one
    /// without the captcha extension.
    /// </summary>
    bool _isWaitingResponse;

    public CaptchaController()
    {
        _attemptCount = 0;
        _isWaitingResponse = false;
        _needDebufAlert = true;

        AfterLocationLoadedCommands.Instance.AfterLocationLoadedAndCommandPackParsed += OnAfterLocationLoaded;
    }

    public bool IsCaptchaRequired { get; private set; }
    
    public event Action<int, List<int>> OnGetCaptchaEvent;
    public event Action<bool> OnValidateCaptchaEvent;

    public void Init(bool isCaptchaRequired)
    {
        IsCaptchaRequired = isCaptchaRequired;
        
        if (IsCaptchaRequired && Game.IsOurNormalLocation())
        {
            Main.Instance.ScreenManager.GetScreen<MainScreen>().TryRefreshMainButtons();
        }
    }

    void OnAfterLocationLoaded()
    {
        // Calls the controller held by the session, not necessarily this instance.
        if (Game.IsOurNormalLocation())
        {
            Main.Instance.Session.Captcha.ShowCaptchaDialogIfNeeded();
        }
    }

    public bool IsMaxAttempt
    {
        // For example, with AttemptsCount 3 this becomes true after the third ValidateCaptcha
        // call. Only ResetAttemptCount lowers the count.
        get { return _attemptCount >= DataHelper.CaptchaData.AttemptsCount; }
    }

    public int LeftTime
    {
        get
        {
            // Remaining cooldown, clamped at zero. With the last check at 1000, a cooldown of 60
            // and server time 1030, it returns 30; at 1070 it returns 0.
            return Math.Max(_lastCheckTime + DataHelper.CaptchaData.SolveCaptchaCooldown - GameTime.ServerTime, 0);
        }
    }

    public void ValidateCaptcha(List<int> slotIds)
    {
        if (_isWaitingResponse)
            return;

        _isWaitingResponse = true;
                
        // Counted when the request is sent, so a reply that lacks the extension still uses up an
        // attempt.
        _attemptCount++;

        CaptchaCommands.CheckCaptcha(slotIds, OnCaptchaValidationResponse);
    }

    void OnCaptchaValidationResponse(BaseResponse response)
    {
        var captchaResponse = response.GetExtension(CaptchaValidationResponse.Cmd);
        if (captchaResponse == null)
        {
            _isWaitingResponse = false;
            return;
        }

        // The cooldown runs from the time the reply arrives, not from when the request was sent.
        _lastCheckTime = GameTime.ServerTime;
        _isWaitingResponse = false;

        if (captchaResponse.IsValid)
        {
            IsCaptchaRequired = false;
            _needDebufAlert = false;
            if (Game.IsOurNormalLocation())
            {
                Game.Instance.GetMainScreen().DisableButton(ButtonType.Captcha);
            }
        }

        // Fires for valid and invalid answers alike, but not when the extension is missing.
        if (OnValidateCaptchaEvent != null) OnValidateCaptchaEvent(captchaResponse.IsValid);
    }

    public bool NeedWait
    {
        // True exactly when LeftTime is above zero.
        get { return GameTime.ServerTime - _lastCheckTime < DataHelper.CaptchaData.SolveCaptchaCooldown; }
    }

    public void GetCaptchaData()
    {
        CaptchaCommands.GetCaptcha(OnCaptchaResponse);
    }

    void OnCaptchaResponse(BaseResponse response)
    {
        var captchaResponse = response.GetExtension(CaptchaResponse.Cmd);
        if (captchaResponse == null) return;

        int questionId = captchaResponse.Captcha.QuestionId;
        // Copies the answers into a new list that is handed to subscribers.
        List<int> answersList = captchaResponse.Captcha.AnswersList.ToList();

        if (OnGetCaptchaEvent != null) OnGetCaptchaEvent(questionId, answersList);
    }
    
    public void ShowCaptchaDialogIfNeeded()
    {
        if (!IsCaptchaRequired)
            return;

        var previousBattleResult = Main.Instance.Session.LastBattleResult.Get();

        // Shows the dialog only after a portal battle, and only if no CaptchaDialog is open
        // already, so the dialog is never stacked twice.
        if (previousBattleResult != null
            && previousBattleResult.InitialState.BattleType == Sh.Settings.BattleType.PORTAL_BATTLE_TYPE
            && IsCaptchaRequired
            && !Main.Instance.GuiManager.HasDialog<CaptchaDialog>())
        {
            Main.Instance.GuiManager.ShowDialog<CaptchaDialog>();
        }
    }

    public void ShowDebufWindowIfNeeded()
    {
        // Shows the OK dialog on every call while the flag is set. This method does not clear the
        // flag.
        if (_needDebufAlert)
        {
            var okDialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
            okDialog.InitOkDialog(
                Localization.Get("LID.Attention"),
                Localization.Get("LID.Captcha.Debuf.Description"),
                Localization.Get("LID.Ok"));
        }
    }

    public void ResetAttemptCount()
    {
        _attemptCount = 0;
    }
    
    public void Dispose()
    {
        AfterLocationLoadedCommands.Instance.AfterLocationLoadedAndCommandPackParsed -= OnAfterLocationLoaded;
    }
}
