/*
 * Modal dialog that shows the captcha held by a CaptchaController: a coloured question text and
 * one toggleable slot per answer id, each drawn from its equipment tier. Init subscribes to the
 * controller's events and builds the content at once. ConfirmClick sends the ids of the checked
 * slots, and OnValidateCaptcha either redraws after a wrong answer or closes the dialog. A
 * coroutine closes the dialog when the captcha expires, and the OK button shows a throbber during
 * the solve cooldown. The Portal style is pushed on Awake and popped, with the event handlers
 * removed, in OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.UI;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class CaptchaDialog : BaseDialog
    {
        [SerializeField]
        private GameObject _dialogThrobber;
        [SerializeField]
        private Text _messageText;
        [SerializeField]
        private Text _okButtonLabel;
        [SerializeField]
        private GameObject _okButtonThrobber;
        [SerializeField]
        private Image _goblinImage;
        
        [SerializeField]
        private RectTransform _slotsContainer;
        [SerializeField]
        private CaptchaSlot _captchaSlotPrefab;
        
        [SerializeField] 
        private Timer _timeLeft;

        private List<CaptchaSlot> _slots;
        private CaptchaController _captchaController;
        
        private IEnumerator _expireCoroutine;

        public void Init(CaptchaController captchaController)
        {
            _captchaController = captchaController;
            // Created here, before GetCaptchaData, which clears it.
            _slots = new List<CaptchaSlot>();
            RawIconLoader.Load(_goblinImage, "captchaGoblin", () =>
            {
                _goblinImage.gameObject.SetActive(true);
                _goblinImage.SetNativeSize();
            });
            _captchaController.OnGetCaptchaEvent += OnCaptchaData;
            _captchaController.OnValidateCaptchaEvent += OnValidateCaptcha;
            GetCaptchaData();
        }

        private void Awake()
        {
            Main.Instance.GuiManager.Styles.PushStyle(StyleType.Portal);
        }
        
        protected void OnDestroy()
        {
            Main.Instance.GuiManager.Styles.PopStyle(StyleType.Portal);
            _captchaController.OnGetCaptchaEvent -= OnCaptchaData;
            _captchaController.OnValidateCaptchaEvent -= OnValidateCaptcha;
        }

        private void GetCaptchaData()
        {
            _slots.Clear();
            _slotsContainer.DestroyChildren();
            _messageText.text = string.Empty;
            // The throbber covers the rebuild; OnCaptchaData hides it straight away because the
            // controller already holds the data.
            _dialogThrobber.SetActive(true);

            OnCaptchaData();
        }

        private void OnCaptchaData()
        {
            var questionId = _captchaController.GetQuestionId();
            var answerList = _captchaController.GetAnswerList();
            
            _dialogThrobber.SetActive(false);
            RefreshButton();

            _slots.Clear();
            // Old slots are destroyed on each rebuild, so a redraw after a wrong answer keeps no
            // stale answers.
            _slotsContainer.DestroyChildren();
            
            var questionText = Localization.Get(DataHelper.CaptchaData.GetLID(questionId));
            var color = RarityColors.InventoryItem[Rarity.COMMON];
            var coloredQuestionText = string.Format("<color=#{0}>{1}</color>", UIUtils.ColorToHex(color), questionText);
            _messageText.text = Localization.Get("LID.Captcha.Description", coloredQuestionText);
            
            foreach (var answerId in answerList)
            {
                var tier = DataHelper.EquipmentData.GetEquipmentTier(answerId);
                // Answer ids without an equipment tier are logged and skipped, so fewer slots than
                // answers can appear.
                if (tier == null)
                {
                    Sh.Utils.Log.Logger.ErrorFormat("CaptchaDialog::RequestCaptchaData - tier id={0} not found", answerId);
                    continue;
                }
                var slot = Object.Instantiate(_captchaSlotPrefab); 
                slot.Init(answerId, tier.Icon, tier.SkinColor);
                slot.SetUniqueClickHandler(OnSlotClick);
                slot.name = "CaptchaSlot_" + answerId;
                slot.transform.SetParent(_slotsContainer.transform, false);
                _slots.Add(slot);
            }

            // Only one expiry countdown runs: the previous one is stopped before a new one starts.
            if (_expireCoroutine != null)
            {
                StopCoroutine(_expireCoroutine);
                _expireCoroutine = null;
            }
            // Seconds until the captcha expires, e.g. expiry 1300 at server time 1240 gives 60,
            // and the dialog closes 60 seconds later; an expiry of 0 gives a negative value and
            // starts no countdown.
            var closeTime = _captchaController.GetCaptchaExpireTime() - GameTime.ServerTime;
            _timeLeft.Init(closeTime);
            if (closeTime >= 0)
            {
                _expireCoroutine = CloseAfterTimeout(closeTime);
                StartCoroutine(_expireCoroutine);
            }
        }

        private void OnSlotClick(CaptchaSlot slot)
        {
            slot.Checked = !slot.Checked;
        }

        public void ConfirmClick()
        {
            // Clicks during the solve cooldown are ignored without any message.
            if (_captchaController.NeedWaitBetweenCheck)
                return;

            // At least one slot must be checked; the ids are sent in slot order.
            var checkedSlots = _slots.FindAll(d => d.Checked);
            if (checkedSlots.Count == 0)
            {
                Main.Instance.GuiManager.ShowMessage(Sh.Localization.Get("LID.Captcha.SelectSlotMessage"));
                return;
            }

            var idList = new List<int>();
            foreach (var slot in checkedSlots)
            {
                idList.Add(slot.ID);
            }
            _captchaController.ValidateCaptcha(idList);
            ShowButtonThrobber(true);
        }
        
        private void ShowButtonThrobber(bool value)
        {
            _okButtonLabel.gameObject.SetActive(!value);
            _okButtonThrobber.gameObject.SetActive(value);
        }

        private void OnValidateCaptcha(bool success)
        {
            // A wrong answer with no debuff keeps the dialog open, re-enables the button and
            // redraws from the controller's current question. A correct answer, or a debuff that
            // has just started, closes the dialog and lets the controller show the debuff warning.
            if (!_captchaController.IsDebuffActive() && !success)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Captcha.Incorrectly"));
                ShowButtonThrobber(false);
                GetCaptchaData();
            }
            else
            {
                StopAllCoroutines();
                Hide(false);
                _captchaController.OnCloseCaptchaWindow(true);
            }
        }

        public void ForceCloseWindow()
        {
            // Asks for confirmation first; closing this way passes false, so no debuff warning
            // follows.
            GuiFactory.ShowQuestion(Localization.Get("LID.Attention"),
                Localization.Get("LID.Captcha.CloseWindow"), Localization.Get("LID.Window.Button.Ok"),
                Sh.Localization.Get("LID.Window.Button.Cancel"), () =>
                {
                    StopAllCoroutines();
                    Hide(false);
                    _captchaController.OnCloseCaptchaWindow(false);
                });
        }

        private void RefreshButton()
        {
            var cooldown = _captchaController.NeedWaitBetweenCheck;
            // During the cooldown the throbber replaces the label, and a coroutine calls this
            // method again after the remaining seconds.
            _okButtonLabel.gameObject.SetActive(!cooldown);
            _okButtonThrobber.gameObject.SetActive(cooldown);
            if (cooldown)
            {
                var delay = _captchaController.SolveCaptchaCooldown;
                StartCoroutine(RefreshButtonInNextTime(delay));
            }
        }
        
        private IEnumerator RefreshButtonInNextTime(int delay)
        {
            while (true)
            {
                yield return new WaitForSeconds(delay);
                RefreshButton();
            }
        }

        private IEnumerator CloseAfterTimeout(float delay)
        {
            yield return new WaitForSeconds(delay);
            // Closes without notifying the controller; the controller's OnTimeTick skips the
            // expired captcha on its own.
            StopAllCoroutines();
            Hide(false);
        }

        public override bool IsModal()
        {
            return true;
        }
    }
}
