/*
 * Unity panel for clan news. It shows the clan's emblem and name, the header and text, and then,
 * depending on the message type, either invitation controls with the inviter's level and name or a
 * remove button for kicked and cancelled-request messages. It listens to the clan manager's
 * lock-state and membership events from Awake to OnDestroy and redraws the buttons whenever either
 * fires. Each button handler checks the clan manager's state and shows a warning first, or
 * forwards the action to the clan manager or the notification list.
 */
using Sh;
using Sh.News;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Scripts.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;

namespace UnityUI.Dialogs.News
{
    
public class ClanMessageNewsContent : MonoBehaviour
{
    [SerializeField]
    private Text _headerText;

    [SerializeField]
    private Text _text;

    [SerializeField]
    private RectTransform _acceptButton;

    [SerializeField]
    private RectTransform _declineButton;

    [SerializeField]
    private RectTransform _removeNotificationButton;

    [SerializeField]
    private RectTransform _emblemContainer;

    [SerializeField]
    private ClanEmblemView _emblemPrefab;

    [SerializeField]
    private Text _clanName;

    [SerializeField]
    private Text _inviterLevel;

    [SerializeField]
    private Text _inviterName;

    [SerializeField]
    private RectTransform _inviterContainer;

    [SerializeField]
    private RectTransform _infoButton;

    /// <summary>
    /// Set by Show; the event handlers and button callbacks read it, so Show must run before any of
    /// them.
    /// </summary>
    private BaseClanNewsMessage _message;

    public void Show(BaseClanNewsMessage message)
    {
        gameObject.SetActive(true);
        _message = message;

        // The header and text are set once here; RefreshContent, which the events trigger again,
        // redraws only the buttons and the inviter fields.
        _headerText.text = message.LocalizedHeader;
        _text.text = message.LocalizedText;

        InitClanEmblem();
        RefreshContent();
    }
    
    private void RefreshContent()
    {
        if (_message is InviteToClanNewsMessage)
        {
            RectTransform acceptRectTransform = _acceptButton;
            RectTransform declineRectTransform = _declineButton;
            acceptRectTransform.gameObject.SetActive(true);
            declineRectTransform.gameObject.SetActive(true);
            // While the clan manager is locked, both buttons stay visible but desaturated; their
            // click handlers then show the wait message.
            bool lockCondition = Main.Instance.Session.ClanManager.IsLocked();
            acceptRectTransform.GetComponent<Image>().material = lockCondition
                ? Main.Instance.MaterialsCollection.DesaturateMaterial
                : Main.Instance.MaterialsCollection.DefaultUIMaterial;
            declineRectTransform.GetComponent<Image>().material = lockCondition
                ? Main.Instance.MaterialsCollection.DesaturateMaterial
                : Main.Instance.MaterialsCollection.DefaultUIMaterial;

            // An invitation cannot be dismissed with the remove button and is settled only by
            // accepting or declining it.
            _removeNotificationButton.gameObject.SetActive(false);

            _inviterContainer.gameObject.SetActive(true);
            Sh.ServerInteraction.Character character = ((InviteToClanNewsMessage) _message).GetCharacter();
            _inviterLevel.text = Sh.StringUtils.FormatInt(character.Level);
            _inviterName.text = character.Name;
        }
        else if (_message is KickedFromClanNewsMessage || _message is JoinToClanRequestCancelledNewsMessage)
        {
            // Kicked and cancelled-request messages have no inviter and no accept or decline
            // actions, only removal.
            _inviterContainer.gameObject.SetActive(false);
            _acceptButton.gameObject.SetActive(false);
            _declineButton.gameObject.SetActive(false);

            _removeNotificationButton.gameObject.SetActive(true);
        }
        else
        {
            // Any other clan message type leaves the buttons as they were and only logs the type
            // name.
            Sh.Utils.Log.Logger.Error("DebugClanNewsContent.Init unknown message type " + _message.GetType().Name);
        }
    }

    private void Awake()
    {
        // These subscriptions are made once per component and removed in OnDestroy, so they stay
        // active while the panel is hidden.
        Main.Instance.Session.ClanManager.EventDispatcher.LockStateChanged += OnLockStateChanged;
        Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan += OnPlayerClanChanged;
    }

    private void OnDestroy()
    {
        // Unsubscribing here stops the clan manager from calling handlers on a destroyed
        // component.
        Main.Instance.Session.ClanManager.EventDispatcher.LockStateChanged -= OnLockStateChanged;
        Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= OnPlayerClanChanged;
    }

    private void OnPlayerClanChanged()
    {
        RefreshContent();
    }

    private void OnLockStateChanged()
    {
        RefreshContent();
    }

    private void InitClanEmblem()
    {
        ClanEmblemView emblem = Instantiate(_emblemPrefab);
        // The emblem gets the clan's emblem data and the colour string "#FFFFFF".
        emblem.Init(_message.GetClanData().Emblem, "#FFFFFF");
        emblem.transform.SetParent(_emblemContainer, false);

        _clanName.text = _message.GetClanData().Name;
    }

    public void OnAcceptButtonClicked()
    {
        // The checks run in a fixed order, membership, then clan room, then lock, and only the
        // first failing one shows its message.
        if (Main.Instance.Session.ClanManager.IsPlayerInClan())
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Join.AlreadyInAnotherClan"));
            return;
        }
        if (!Main.Instance.Session.ClanManager.HasClanRoom())
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.BuildClanRoomFirst"));
            return;
        }
        if (Main.Instance.Session.ClanManager.IsLocked())
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
            return;
        }

        // Accepting uses the id of the clan that sent the invitation.
        Main.Instance.Session.ClanManager.AcceptInviteToClan(_message.GetClanData().Id);
    }

    public void OnDeclineButtonClicked()
    {
        // Declining needs only the unlocked state, with no membership or room check.
        if (Main.Instance.Session.ClanManager.IsLocked())
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
            return;
        }
        Main.Instance.Session.ClanManager.DeclineInviteToClan(_message.GetClanData().Id);
    }

    public void OnRemoveNotificationButtonClicked()
    {
        // The notification is applied and the message removed together, using the message's
        // notification id.
        Main.Instance.Session.Notifications.ApplyAndRemoveMessage(_message, _message.GetNotificationId());
    }

    public void OnInfoClick()
    {
        CharacterTooltipContext context = CharacterTooltipContext.CreateForClanInfo(_message.GetClanData().Name, _message.GetClanData().Id, OnBackToDialog);
        // The tooltip opens at the info button only when the context offers at least one button;
        // otherwise the click does nothing.
        if (context.HasButtons())
        {
            CharacterTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _infoButton.position);
            tooltip.Init(context);
        }
    }

    private void OnBackToDialog()
    {
        // The tooltip's back action reopens the news view rather than this panel directly.
        Game.Instance.Location.News.ShowNews();
    }

    public void Hide()
    {
        // Only deactivates the object; the event subscriptions remain until the component is
        // destroyed.
        gameObject.SetActive(false);
    }
}
}
