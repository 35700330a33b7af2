/*
 * Settings dialog with three toggles for the clan chat message filter. Start copies the filter's
 * tourney, clan war and clan war new-message flags into the toggles, and each On handler writes
 * one toggle's change back to the filter. Filter is fetched from the session chat on each access
 * instead of being cached. OnInfoClicked shows a gray, up-pointing tooltip with the settings
 * description at the tooltip anchor's position.
 */
using Sh.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ClanChatSettingsDialog : BaseDialog
    {
        public ClanChatSettingsDialog()
        {
        }

        [SerializeField]
        private Toggle _tourneysToggle;

        [SerializeField]
        private Toggle _clanWarToggle;

        [SerializeField]
        private Toggle _clanWarNewMessagesToggle;

        [SerializeField]
        private RectTransform _tooltipTransform;

        private static IClanChatMessageFilter Filter => Main.Instance.Session.Chat.GetClanFilter();

        protected void Start()
        {
            _tourneysToggle.isOn = Filter.IsTourneyMessagesEnabled();
            _clanWarToggle.isOn = Filter.IsClanWarMessagesEnabled();
            _clanWarNewMessagesToggle.isOn = Filter.IsClanWarNewMessagesEnabled();
        }

        public void OnInfoClicked()
        {
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(this, _tooltipTransform.position);
            tooltip.Init(Localization.Get("LID.Chat.Settings.Description"), SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Gray);
        }

        public void OnTourneyNotifications(bool isOn)
        {
            Filter.SetTourneyMessagesEnabled(isOn);
        }

        public void OnClanWarNotifications(bool isOn)
        {
            Filter.SetClanWarMessagesEnabled(isOn);
        }

        public void OnClanWarNewMessages(bool isOn)
        {
            Filter.SetClanWarNewMessagesEnabled(isOn);
        }
    }
}
