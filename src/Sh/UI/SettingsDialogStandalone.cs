/*
 * Standalone settings dialog with volume sliders instead of on/off switches, plus full-screen,
 * quit, language and user id controls. Awake hides the debug buttons, fills the sliders and
 * language text from current settings and picks each speaker icon. The slider handlers write the
 * new volume to the audio settings and pick the icon again. It derives from BaseDialog directly,
 * so none of SettingsDialogBase's setup or event subscription applies here.
 */
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
    public class SettingsDialogStandalone : BaseDialog
    {
        [Header("User Id")]
        [SerializeField]
        Text _userIdText;
            
        [Header("Language")]
        [SerializeField]
        Text _selectLanguageButtonText;

        [Header("Debug")]
        [SerializeField]
        GameObject _resetGameButton;

        [SerializeField]
        GameObject _sendLogButton;

        [Header("Volume")]
        [SerializeField]
        Slider _musicVolumeSlider;

        [SerializeField]
        Slider _soundVolumeSlider;

        [Header("Facebook")]
        [SerializeField]
        Text _facebookButtonText;

        [Header("Images")]
        [SerializeField]
        Image _soundIcon;

        [SerializeField]
        Image _musicIcon;

        [Header("Sprites")]
        [SerializeField]
        Sprite _soundOnSprite;

        [SerializeField]
        Sprite _soundOffSprite;

        [SerializeField]
        Sprite _musicOnSprite;

        [SerializeField]
        Sprite _musicOffSprite;

        protected void Awake()
        {
            _resetGameButton.SetActive(false);
            _sendLogButton.SetActive(false);

            UpdateLanguageButtonView(Localization.CurrentLocale);

            var audio = Main.Instance.Audio;

            _musicVolumeSlider.value = audio.MusicVolume;
            _soundVolumeSlider.value = audio.SoundsVolume;

            // A volume under 0.00001 counts as muted: 0 gets the off sprite, while 0.5, or any
            // value at or above the threshold, gets the on sprite.
            _soundIcon.sprite = audio.SoundsVolume < 0.00001 ? _soundOffSprite : _soundOnSprite;
            _musicIcon.sprite = audio.MusicVolume < 0.00001 ? _musicOffSprite : _musicOnSprite;

            _userIdText.text = Game.Id.ToString();
        }

        void UpdateLanguageButtonView(Locale currentLocale)
        {
            _selectLanguageButtonText.text = currentLocale.NativeName;
        }

        public void OnMusicValueChanged(Slider slider)
        {
            var audio = Main.Instance.Audio;
            // The icon is chosen from the audio value read back after writing, not from the slider
            // directly.
            audio.MusicVolume = slider.value;
            _musicIcon.sprite = audio.MusicVolume < 0.00001 ? _musicOffSprite : _musicOnSprite;
        }

        public void OnSoundValueChanged(Slider slider)
        {
            var audio = Main.Instance.Audio;
            Main.Instance.Audio.SoundsVolume = slider.value;
            _soundIcon.sprite = audio.SoundsVolume < 0.00001 ? _soundOffSprite : _soundOnSprite;
        }

        public void OnFullScreenClick()
        {
            // Flips the current full-screen state on each click.
            Screen.fullScreen = !Screen.fullScreen;
        }

        public void OnExitClick()
        {
            Application.Quit();
        }

        public void OnLanguageClick()
        {
            // Same as OnSelectLanguageClick; both open the language picker.
            Main.Instance.GuiManager.ShowDialog<SelectLanguageDialog>();
        }

        public void OnDebugReset()
        {
        }

        public void OnSendLog()
        {
            ErrorHandler.Instance.ManualSendLogToServer();
        }

        public void OnCloseClick()
        {
            Hide();
        }

        public void OnFacebookClick()
        {
        }

        public void OnSelectLanguageClick()
        {
            Main.Instance.GuiManager.ShowDialog<SelectLanguageDialog>();
        }
    }
}
