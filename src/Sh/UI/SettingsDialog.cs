/*
 * Full settings dialog built on SettingsDialogBase, adding a graphics quality switch, a Google
 * Play sign-in switch, a support counter and links to community, quests, achievements,
 * leaderboards and notification settings. Awake runs the base setup first, then subscribes to the
 * authorization and support ticket events and calls each handler once so the views start in step.
 * OnDestroy runs the base teardown and removes both handlers. OnGraphicsQualityClick checks device
 * support before applying a new quality.
 */
using Sh.Chat;
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
    public class SettingsDialog : SettingsDialogBase
    {
        [Header("Toggles")]
        [SerializeField]
        AccountButton _graphicsQualityButton;

        [Header("Google play")]
        [SerializeField]
        GameObject _playServicesPanel;

        [Header("GameCenter")]
        [SerializeField]
        GameObject _gameCenterPanel;

        [SerializeField]
        AccountButton _googlePlayButton;

        [SerializeField]
        Image _applicationIconIos;

        [SerializeField]
        RawIconLoader _applicationIconLoader;

        [SerializeField]
        MainScreenCounter _supportCounter;

        void Awake()
        {
            AwakeBase();

            _graphicsQualityButton.SetTurned(DeviceUtils.GraphicsQuality == GraphicsQuality.High);
            // The button looks greyed when high resolution is not enabled, unless High is already
            // in use.
            _graphicsQualityButton.SetGrayscaled(DeviceUtils.IsHighResEnabled()==false && DeviceUtils.GraphicsQuality != GraphicsQuality.High);

            AuthorizationWrapper.AuthorizationStateChanged += OnAuthorizationStateChanged;
            OnAuthorizationStateChanged();

            // The Play services panel is always shown and the Game Center panel always hidden.
            _playServicesPanel.gameObject.SetActive(true);
            _gameCenterPanel.gameObject.SetActive(false);

            SupportDelegate.TicketResponse += OnSupportTicketResponse;
            OnSupportTicketResponse();
        }

        /// <summary>
        /// Undoes each subscription made in Awake so the events stop calling into this destroyed
        /// dialog.
        /// </summary>
        void OnDestroy()
        {
            OnDestroyBase();

            AuthorizationWrapper.AuthorizationStateChanged -= OnAuthorizationStateChanged;
            SupportDelegate.TicketResponse -= OnSupportTicketResponse;
        }

        void OnSupportTicketResponse()
        {
            // The counter shows 1 when any ticket has a reply and 0 otherwise, not the number of
            // replies.
            _supportCounter.SetCount(SupportDelegate.HasRepliedTickets ? 1 : 0);
        }

        void OnAuthorizationStateChanged()
        {
            _googlePlayButton.SetTurned(AuthorizationWrapper.IsAuthorized());
        }

        public void OnGoogleButtonClick()
        {
            if(AuthorizationWrapper.IsAuthorized())
            {
                // When signed in, opens the logout confirmation with Logout as its action and
                // hides this dialog; closing the confirmation shows a SettingsDialog again.
                var dialog = Main.Instance.GuiManager.ShowDialog<GooglePlayLogoutDialog>();

                dialog.AddCloseCallback(() => Main.Instance.GuiManager.ShowDialog<SettingsDialog>());

                dialog.Init(AuthorizationWrapper.Logout);
                Hide(true);                
            }
            else
            {
                AuthorizationWrapper.Authenticate(AuthorizationReason.Auto, false, true);
            }
        }

        public void OnCommunityClick()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
            dialog.InitYesNoDialog(Localization.Get("LID.Attention"),
                Localization.Get("LID.GoToCommunityDialog.Text"),
                Localization.Get("LID.GoToCommunityDialog.Yes"),
                Localization.Get("LID.GoToCommunityDialog.No"));
            dialog.OnYesNo += agreed =>
            {
                if (agreed)
                {
                    FacebookManager.OpenCommunity();
                }
            };
        }

        public void OnQuestsClick()
        {
            AchievementsHelper.OpenQuests();
        }

        public void OnChangeApplicationIconClick()
        {
           
        }

        public void OnAchievementsClick()
        {
            AchievementsHelper.OpenAchievements();
        }

        public void OnLeaderboardsClick()
        {
            AchievementsHelper.OpenLeaderboards();
        }

        public void OnGraphicsQualityClick()
        {
            // Flips between High and Mid: High asks for Mid, and any quality other than High asks
            // for High.
            var quality = DeviceUtils.GraphicsQuality == GraphicsQuality.High
                ? GraphicsQuality.Mid
                : GraphicsQuality.High;

            // Only a switch to High is checked. When the device doesn't allow high resolution, a
            // message explains why and nothing changes. The resolution text is used when the
            // screen resolution fails but memory would allow it, the generic text otherwise.
            if (quality == GraphicsQuality.High && DeviceUtils.IsHighResEnabled() == false)
            {
                var notSupportedByResolutionhAndSupportedByMemory = !DeviceUtils.IsHighResSupportedByResolution() && DeviceUtils.IsHighResSupportedByMemory();

                var notSupportedReason = notSupportedByResolutionhAndSupportedByMemory
                    ? "LID.Settings.HDQuality.UnsupportedByResolutionDevice"
                    : "LID.Settings.HDQuality.UnsupportedDevice";   
                
                Main.Instance.GuiManager.ShowMessage(Localization.Get(notSupportedReason));
                
                return; 
            }
            
            DeviceUtils.SetGraphicsQualityAndReload(quality);
            // Reads the quality back after SetGraphicsQualityAndReload so the button reflects what
            // was actually set.
            _graphicsQualityButton.SetTurned(DeviceUtils.GraphicsQuality == GraphicsQuality.High);
        }

        public void OnNotificationsClick()
        {
            Main.Instance.GuiManager.ShowDialog<NotificationsSettingsDialog>();
        }
    }
}
