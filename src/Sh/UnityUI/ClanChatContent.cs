/*
 * Drives the clan chat header, showing either the in-clan container (emblem, name, online counter
 * and duel controls) or the no-clan container (hint, room icon and action button), and keeps it in
 * step with clan manager events. Awake subscribes three handlers to the clan manager's event
 * dispatcher and OnDestroy removes the same three. Init must be called by the owning chat panel to
 * set the first layout and store the panel, which membership changes later reuse. A membership
 * change rebuilds the layout and raises OnClanChatStateChanged, a duel change swaps the initiate
 * and cancel controls, and a clan change rewrites the online counter and schedules a delayed
 * re-request of clan info. Message-of-the-day calls are passed straight to a
 * MessageOfTheDayViewController.
 */
using System;
using System.Collections;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Clans;
using Sh.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ClanChatContent : MonoBehaviour
    {
        #region Constructor

        /// <summary>
        /// Each subscription here has a matching removal in OnDestroy, so adding a handler here
        /// needs a removal there too.
        /// </summary>
        private void Awake()
        {
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan += ChangeEnableClanChatContainer;
            Main.Instance.Session.ClanManager.EventDispatcher.DuelExistenceChanged += ChangeEnableDuelButtonState;
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged += RefreshClanOnlineMembersCounter;
        }

        #endregion

        #region Fields

#pragma warning disable 649
        [SerializeField]
        private RequestResourcesButton _requestResourcesButton;
        [SerializeField]
        private RectTransform _emblemContainer;
        [SerializeField]
        private ClanEmblemView _emblemPrefab;
        [SerializeField]
        private Text _clanName;
        [SerializeField]
        private RectTransform _noClanChatContainer;
        [SerializeField]
        private RectTransform _hasClanContainer;
        [SerializeField]
        private RectTransform _duelInitiateContainer;
        [SerializeField]
        private Button _duelInitiateButton;
        [SerializeField]
        private RectTransform _duelCancelContainer;
        [SerializeField]
        private Button _duelCancelButton;
        [SerializeField]
        private Image _roomIcon;
        [SerializeField]
        private Text _hintText;
        [SerializeField]
        private Text _actionButtonLabel;
        [SerializeField]
        private Text _clanOnlineMembersCounter;
        [SerializeField]
        private MessageOfTheDayViewController _messageOfTheDayController;
        [SerializeField]
        private Button _settingsButton;
        [SerializeField]
        private Button _messageOfTheDayButton;
#pragma warning restore 649

        /// <summary>
        /// Holds the player's clan while they are in one and null otherwise; Init and
        /// ChangeEnableClanChatContainer both refresh it before building the in-clan content that
        /// reads it.
        /// </summary>
        private IClanData _clanData;
        /// <summary>
        /// Emblem instance made by InitHasClanContent, kept so it can be destroyed before a
        /// replacement is created.
        /// </summary>
        private ClanEmblemView _clanEmblem;
        /// <summary>
        /// Panel given to Init; ChangeEnableClanChatContainer hands it again to the
        /// message-of-the-day controller when membership changes.
        /// </summary>
        private ChatPanelContent _chatPanelContent;

        #endregion

        #region EventHandlers

        /// <summary>
        /// Raised only from ChangeEnableClanChatContainer, after the layout has been swapped, and
        /// not from Init.
        /// </summary>
        public event Action OnClanChatStateChanged;

        #endregion

        #region PublicMethod

        /// <summary>
        /// The in-clan and no-clan containers are always set to opposite states, so exactly one is
        /// active. hideKeyboardAction is handed to the request-resources button, which calls it
        /// with false before opening its dialog.
        /// </summary>
        public void Init(ChatPanelContent mainContent, Action<bool> hideKeyboardAction)
        {
            _chatPanelContent = mainContent;
            
            bool isInClan = Main.Instance.Session.ClanManager.IsPlayerInClan();
            _clanData = isInClan ? Main.Instance.Session.ClanManager.GetPlayerClan() : null;
            _hasClanContainer.gameObject.SetActive(isInClan);
            _noClanChatContainer.gameObject.SetActive(!isInClan);
            _requestResourcesButton.Init(hideKeyboardAction);

            _messageOfTheDayController.Init(_chatPanelContent);
            if (isInClan)
            {
                InitHasClanContent();
                // Duel state is read directly here because DuelExistenceChanged only reports later
                // changes.
                ChangeEnableDuelButtonState(Main.Instance.Session.ClanManager.IsDuelInitiated());
                // The counter is set here and on PlayerClanChanged only;
                // ChangeEnableClanChatContainer does not refresh it.
                RefreshClanOnlineMembersCounter();
            }
            else
            {
                InitNoHasClanContent();
            }
        }

        #endregion

        #region UnityMethods

        private void OnDestroy()
        {
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= ChangeEnableClanChatContainer;
            Main.Instance.Session.ClanManager.EventDispatcher.DuelExistenceChanged -= ChangeEnableDuelButtonState;
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged -= RefreshClanOnlineMembersCounter;
        }

        #endregion

        #region PrivateMethod

        /// <summary>
        /// The same HasClanRoom check decides in OnNoClanActionButtonClicked whether the button
        /// opens clan search or starts navigation to room construction, so the hint and label
        /// chosen here match what the button does.
        /// </summary>
        private void InitNoHasClanContent()
        {
            var hasClanRoom = Main.Instance.Session.ClanManager.HasClanRoom();
            _hintText.text = Localization.Get(hasClanRoom ? "LID.ChatDialog.HasNoClanHint" : "LID.ChatDialog.HasNoClanHallHint");
            _actionButtonLabel.text = Localization.Get(hasClanRoom
                ? "LID.ChatDialog.HasNoClan.ActionButton.Label"
                : "LID.ChatDialog.HasNoClanHall.ActionButton.Label");
            _roomIcon.sprite = Main.Instance.ResourcesManager.Icons.Get("iconRoomClanHall");
        }

        private void InitHasClanContent()
        {
            // The previous emblem is removed before a new one is instantiated, so rejoining a
            // clan leaves a single emblem under the container.
            if (_clanEmblem != null)
                Destroy(_clanEmblem.gameObject);
            _clanEmblem = Instantiate(_emblemPrefab);
            _clanEmblem.Init(_clanData.Emblem, "#FFFFFF");
            // SetParent with false keeps the prefab's local layout values instead of preserving
            // its world position.
            _clanEmblem.transform.SetParent(_emblemContainer, false);
            _clanName.text = _clanData.Name;
        }
        
        /// <summary>
        /// Handler for PlayerEntersOrLeavesClan that repeats Init's branch, but leaves the
        /// resources button and online counter alone, then notifies OnClanChatStateChanged
        /// listeners.
        /// </summary>
        private void ChangeEnableClanChatContainer()
        {
            bool isInClan = Main.Instance.Session.ClanManager.IsPlayerInClan();
            _clanData = isInClan ? Main.Instance.Session.ClanManager.GetPlayerClan() : null;
            _hasClanContainer.gameObject.SetActive(isInClan);
            _noClanChatContainer.gameObject.SetActive(!isInClan);
            _messageOfTheDayController.Init(_chatPanelContent);
            if (isInClan)
            {
                InitHasClanContent();
                ChangeEnableDuelButtonState(Main.Instance.Session.ClanManager.IsDuelInitiated());
            }
            else
                InitNoHasClanContent();

            if (OnClanChatStateChanged != null)
                OnClanChatStateChanged();
        }

        /// <summary>
        /// True means a duel exists. Example: true hides the initiate container and disables its
        /// button, shows the cancel container with an active button, and hides the settings and
        /// message-of-the-day buttons; false does the reverse. This also re-enables a button that a
        /// click handler disabled.
        /// </summary>
        private void ChangeEnableDuelButtonState(bool enableState)
        {
            _duelInitiateContainer.gameObject.SetActive(!enableState);
            ChangeEnableDuelButtonState(_duelInitiateButton, !enableState);
            _duelCancelContainer.gameObject.SetActive(enableState);
            ChangeEnableDuelButtonState(_duelCancelButton, enableState);
            _settingsButton.gameObject.SetActive(!enableState);
            _messageOfTheDayButton.gameObject.SetActive(!enableState);
        }

        /// <summary>
        /// Pairs interactable with material: the default UI material when enabled, the desaturate
        /// material when disabled.
        /// </summary>
        private static void ChangeEnableDuelButtonState(Button button, bool enableState)
        {
            button.interactable = enableState;
            button.image.material = enableState ? Main.Instance.MaterialsCollection.DefaultUIMaterial : Main.Instance.MaterialsCollection.DesaturateMaterial;
        }

        public void OnInfoButtonClick()
        {
            ShowClanDialog(ClanPageType.Info);
        }
        
        /// <summary>
        /// Active dialogs are closed first, then ClanDialog opens on the requested page with
        /// BackToChatAction as the way back to chat.
        /// </summary>
        private void ShowClanDialog(ClanPageType type)
        {
            Main.Instance.GuiManager.CloseActiveDialogs();
            var dialog = Main.Instance.GuiManager.ShowDialog<ClanDialog>();
            dialog.Init(false, BackToChatAction, type);
        }

        private void BackToChatAction()
        {
            Main.Instance.GuiManager.Chat.ShowChat();
        }

        /// <summary>
        /// Formats online over total followed by the localized label, e.g. 3 online of 20 members
        /// gives "3/20 " plus the label. The refresh coroutine is started only while the object is
        /// active in the hierarchy, since Unity cannot start coroutines on inactive objects; each
        /// call starts a new one.
        /// </summary>
        private void RefreshClanOnlineMembersCounter()
        {
            var clanData = Main.Instance.Session.ClanManager.GetPlayerClan();
            int membersCount = clanData.MembersCount;
            int onlineMembersCount = clanData.OnlineMembersCount;
            if (gameObject.activeInHierarchy)
                StartCoroutine(ClanMembesCounterRefreshDelay());

            _clanOnlineMembersCounter.text = string.Format("{0}/{1} {2}", onlineMembersCount,
                membersCount, Localization.Get("LID.ChatDialog.Online"));
        }

        /// <summary>
        /// Waits ClanChatRefreshPeriod seconds before asking for fresh clan info.
        /// </summary>
        private IEnumerator ClanMembesCounterRefreshDelay()
        {
            yield return new WaitForSeconds(GameSettings.ClanChatRefreshPeriod);
            RequestClanInfo();
        }
        
        private void RequestClanInfo()
        {
            // Membership is checked again because the player may have left the clan during the
            // wait.
            if (Main.Instance.Session.ClanManager.IsPlayerInClan())
                Main.Instance.Session.ClanManager.RequestClanInfo(Main.Instance.Session.ClanManager.GetPlayerClan().Id);
        }

        /// <summary>
        /// While the clan manager is locked a wait message is shown and nothing else happens.
        /// Otherwise the initiate button is disabled at once so repeated taps do nothing, and the
        /// layout switches when DuelExistenceChanged arrives.
        /// </summary>
        public void OnInitiateDuelClicked()
        {
            if (Main.Instance.Session.ClanManager.IsLocked())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
                return;
            }
            ChangeEnableDuelButtonState(_duelInitiateButton, false);
            Main.Instance.Session.ClanManager.InitiateDuel();
        }

        /// <summary>
        /// Same lock check and immediate disabling as OnInitiateDuelClicked, applied to the cancel
        /// button.
        /// </summary>
        public void OnCancelDuelClicked()
        {
            if (Main.Instance.Session.ClanManager.IsLocked())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
                return;
            }
            ChangeEnableDuelButtonState(_duelCancelButton, false);
            Main.Instance.Session.ClanManager.CancelDuel();
        }

        public void OnNoClanActionButtonClicked()
        {
            if (Main.Instance.Session.ClanManager.HasClanRoom())
                ShowClanDialog(ClanPageType.SearchToJoin);
            else
                Main.Instance.Session.ClanManager.StartNavigationToRoomConstruction();
        }

        /// <summary>
        /// Returns the controller's result, which is true when the clan manager accepted the
        /// message.
        /// </summary>
        public bool TrySendMessageOfTheDay(string message)
        {
            return _messageOfTheDayController.TrySendMessage(message);
        }

        public void SetTempMessageOfTheDayText(string text)
        {
            _messageOfTheDayController.SetTempMessage(text);
        }

        public void RemoveTempMessageOfTheDay()
        {
            _messageOfTheDayController.RemoveTempMessage();
        }

        public void UpdateMessageOfDayVisibility()
        {
            _messageOfTheDayController.UpdateMessageOfTheDayVisibility();
        }

        #endregion

        public void OnSettingsClicked()
        {
            Main.Instance.GuiManager.ShowDialog<ClanChatSettingsDialog>();
        }
    }
}
