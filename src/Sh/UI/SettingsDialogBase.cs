/*
 * Shared settings dialog logic: audio and vibration switches, language, linked accounts, user id,
 * support and log sending. Subclasses must call AwakeBase from their Awake and OnDestroyBase from
 * their OnDestroy. AwakeBase subscribes to the account-linked event and OnDestroyBase removes that
 * subscription. The switch handlers write straight to the audio and vibration settings.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
    public class SettingsDialogBase : BaseDialog
    {

        [SerializeField]
        Text _userIdText;
        
        [Header("Toggles")]
        [SerializeField]
        Toggle _musicEnabledToggle;

        [SerializeField]
        Toggle _soundEnableToggle;

        [SerializeField]
        Toggle _vibroEnableToggle;

        [Header("Language")]
        [SerializeField]
        Button _selectLanguageButton;

        [SerializeField]
        Text _selectLanguageButtonText;

        [Header("Accounts")]
        [SerializeField]
        AccountButton _accountsButton;

   

        [Header("Debug")]
        [SerializeField]
        GameObject _resetGameButton;

        [SerializeField]
        GameObject _sendLogButton;

        public override bool AllowedInTutor { get { return true; } }
        public override bool StopsTutor { get { return true; } }

        protected void AwakeBase()
        {
            // The debug buttons are hidden every time the dialog wakes.
            _resetGameButton.SetActive(false);
            _sendLogButton.SetActive(false);

            UpdateLanguageButtonView(Localization.CurrentLocale);

            _musicEnabledToggle.isOn = Main.Instance.Audio.MusicEnabled;
            _soundEnableToggle.isOn = Main.Instance.Audio.SoundsEnabled;

            // Devices without vibration lose the toggle entirely; otherwise the toggle starts from
            // the stored setting.
            if (VibroHelper.SupportsVibro == false)
            {
                _vibroEnableToggle.gameObject.SetActive(false);
            }
            else
            {
                _vibroEnableToggle.isOn = VibroHelper.VibroEnabled;
            }

            // Turned on when at least one account is linked; OnAccountSuccessfullyLinked repeats
            // this check after each new link.
            _accountsButton.SetTurned(AccountsManager.Instance.LinkedAccounts.Count > 0);


            _userIdText.text = Game.Id.ToString();

            // Must be matched by OnDestroyBase, which removes this handler.
            LinkGameCommand.OnAccountSuccessfullyLinked += OnAccountSuccessfullyLinked;
        }

        protected void OnDestroyBase()
        {
            LinkGameCommand.OnAccountSuccessfullyLinked -= OnAccountSuccessfullyLinked;
        }

        void OnAccountSuccessfullyLinked(AccountData accountData)
        {
            _accountsButton.SetTurned(AccountsManager.Instance.LinkedAccounts.Count > 0);
        }

        void UpdateLanguageButtonView(Locale currentLocale)
        {
            // Shows the locale's native name on the language button.
            _selectLanguageButtonText.text = currentLocale.NativeName;
        }

        public void OnAccountsClick()
        {
            Main.Instance.GuiManager.ShowDialog<AccountsDialogLinkage>();
        }

        public void OnSupportClick()
        {
			MRGSWrapper.OpenSupport();
        }

        public void OnMusicSwitched(bool isOn)
        {
            Main.Instance.Audio.MusicEnabled = isOn;
        }

        public void OnSoundSwitched(bool isOn)
        {
            Main.Instance.Audio.SoundsEnabled = isOn;
        }

        public void OnVibroSwitched(bool isOn)
        {
            VibroHelper.VibroEnabled = isOn;

            // Vibrates once with a light pattern only when switching on; switching off stays
            // silent.
            if(isOn)
            {
                VibroHelper.Vibrate(VibroPattern.LIGHT_NORMAL);
            }
        }

        /// <summary>
        /// Opens the language picker, where a confirmed choice reloads the scene.
        /// </summary>
        public void SelectLanguage()
        {
            Main.Instance.GuiManager.ShowDialog<SelectLanguageDialog>();
        }

        public void OnDebugReset()
        {
        }

        public void OnSendLog()
        {
			ErrorHandler.Instance.ManualSendLogToServer();
        }
    }
}
