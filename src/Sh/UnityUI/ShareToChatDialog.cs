/*
 * A chat-sharing dialog for a replay, equipment, an equipment view, a gem resource or a gemstone.
 * Each Init overload sets the localized title and placeholder, picks an IShareAction for the item,
 * and shows the clan button only for clan members. Update then polls the action's cooldown every
 * frame. While the item is under cooldown, the matching button is desaturated and its handler
 * becomes OnShareNotAvailable; otherwise the handler is OnShare. Button clicks look up the handler
 * for their chat type. OnShare sends the filtered input text through the action and hides the
 * dialog.
 */
using System;
using System.Collections.Generic;
using Sh.Chat;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
public class ShareToChatDialog : BaseDialog
{
    [SerializeField]
    Text _title;

    [SerializeField]
    Text _placeholder;

    [SerializeField]
    Button _shareToGlobalChatButton;

    [SerializeField]
    Button _shareToClanChatButton;

    [SerializeField]
    Scripts.UnityUI.Dialogs.Clans.ClanEmblemView _clanEmblemPrefab;

    [SerializeField]
    Transform _emblemContainer;

    [SerializeField]
    InputField _inputField;

    /// <summary>
    /// Set by whichever Init overload ran last; Update reads it every frame, so an Init must run
    /// before the first Update.
    /// </summary>
    IShareAction _shareAction;
    Scripts.UnityUI.Dialogs.Clans.ClanEmblemView _clanEmblem;

    /// <summary>
    /// Holds the current click handler per chat type and is rewritten every frame. A chat type with
    /// no entry is only logged when clicked.
    /// </summary>
    readonly Dictionary<ChatType, Action<ChatType>> _shareButtonHandlers = new Dictionary<ChatType, Action<ChatType>>();
    /// <summary>
    /// A key is present exactly while that button carries an added Desaturation component, so the
    /// key set doubles as the desaturated state.
    /// </summary>
    readonly Dictionary<ChatType, Desaturation> _shareButtonDesaturations = new Dictionary<ChatType, Desaturation>();

    public void Init(long replayId)
    {
        _title.text = Localization.Get("LID.ShareReplay.Title");
        _placeholder.text = Localization.Get("LID.ShareReplay.Placeholder");
        _shareAction = new ShareReplayAction(replayId);
        RefreshButtons();
    }

    public void Init(EquipmentEntry equipment)
    {
        _title.text = Localization.Get("LID.ShareEquipment.Title");
        _placeholder.text = Localization.Get("LID.ShareEquipment.Placeholder");
        _shareAction = new ShareEquipmentAction(equipment);
        RefreshButtons();
    }

    public void Init(EquipmentView equipmentView)
    {
        _title.text = Localization.Get("LID.ShareEquipmentView.Title");
        _placeholder.text = Localization.Get("LID.ShareEquipmentView.Placeholder");
        _shareAction = new ShareEquipmentViewAction(equipmentView.Id);
        RefreshButtons();
    }

    public void Init(ResourceType resource)
    {
        if (resource.IsGemDust())
        {
            _title.text = Localization.Get("LID.ShareGemDust.Title");
            _placeholder.text = Localization.Get("LID.ShareGemDust.Placeholder");
        }
        else if (resource.IsGemScroll())
        {
            _title.text = Localization.Get("LID.ShareGemScroll.Title");
            _placeholder.text = Localization.Get("LID.ShareGemScroll.Placeholder");
        }
        else
        {
            // An unsupported resource is logged and the dialog hidden, but execution continues:
            // the action is still built and the buttons refreshed below.
            Sh.Utils.Log.Logger.Error("Wrong resource type to share: " + resource);
            Hide(true);
        }
        _shareAction = new ShareResourceAction(resource);
        RefreshButtons();
    }

    public void Init(GemstoneEntry gemstone)
    {
        _title.text = Localization.Get("LID.ShareGemstone.Title");
        _placeholder.text = Localization.Get("LID.ShareGemstone.Placeholder");
        _shareAction = new ShareGemstoneAction(gemstone);
        RefreshButtons();
    }

    void RefreshButtons()
    {
        bool isInClan = Main.Instance.Session.ClanManager.IsPlayerInClan();
        _shareToClanChatButton.gameObject.SetActive(isInClan);
        if (isInClan)
        {
            // Every RefreshButtons call, and so every Init, instantiates a new emblem under the
            // container, tinted with the "#FFFFFF" string.
            _clanEmblem = Instantiate(_clanEmblemPrefab);
            _clanEmblem.Init(Main.Instance.Session.ClanManager.GetPlayerClan().Emblem, "#FFFFFF");
            _clanEmblem.transform.SetParent(_emblemContainer, false);
        }
        UpdateShareButtonsState();
    }

    void Update()
    {
        // Polling each frame lets a cooldown that expires while the dialog is open re-enable its
        // button without any event.
        UpdateShareButtonsState();
    }

    void UpdateShareButtonsState()
    {
        UpdateShareButtonState(ChatType.GLOBAL);
        // CLAN is only updated while its button is active in the hierarchy. Otherwise CLAN never
        // gets a handler, and a click on it would just log an error.
        if (_shareToClanChatButton.gameObject.activeInHierarchy)
        {
            UpdateShareButtonState(ChatType.CLAN);
        }
    }

    public void UpdateShareButtonState(ChatType chatType)
    {
        if (_shareAction.IsUnderCooldown(chatType))
        {
            SetButtonDesaturate(chatType, true);
            _shareButtonHandlers[chatType] = OnShareNotAvailable;
        }
        else
        {
            SetButtonDesaturate(chatType, false);
            _shareButtonHandlers[chatType] = OnShare;
        }
    }

    void SetButtonDesaturate(ChatType chatType, bool desaturate)
    {
        // Returns early when the button is already in the requested state, so the per-frame calls
        // neither stack Desaturation components nor destroy a missing one.
        if ((desaturate && _shareButtonDesaturations.ContainsKey(chatType)) || (!desaturate && !_shareButtonDesaturations.ContainsKey(chatType)))
        {
            return;
        }

        // Any chat type other than CLAN maps to the global button.
        Button button = chatType == ChatType.CLAN ? _shareToClanChatButton : _shareToGlobalChatButton;
        if (desaturate)
        {
            _shareButtonDesaturations[chatType] = button.gameObject.AddComponent<Desaturation>();
        }
        else
        {
            Destroy(_shareButtonDesaturations[chatType]);
            _shareButtonDesaturations.Remove(chatType);
        }
    }

    public void OnShareToClanChat()
    {
        InvokeShareHandler(ChatType.CLAN);
    }

    public void OnShareToGlobalChat()
    {
        InvokeShareHandler(ChatType.GLOBAL);
    }

    void InvokeShareHandler(ChatType chatType)
    {
        if (_shareButtonHandlers.ContainsKey(chatType))
        {
            _shareButtonHandlers[chatType](chatType);
        }
        else
        {
            Sh.Utils.Log.Logger.Error("No share handler for chatType = " + chatType);
        }
    }

    /// <summary>
    /// Only ShareReplayAction ever reports a cooldown, so this handler is reached only for replays;
    /// that is why it reads the replay cooldown. Example: endTime 1000 and ServerTime 940 give 60
    /// seconds left. A negative result, from a cooldown already past, is clamped to 0.
    /// </summary>
    static void OnShareNotAvailable(ChatType chatType)
    {
        IChatController chat = Main.Instance.Session.Chat[chatType];
        int endTime = chat.GetReplayCooldown().GetEndTime();
        int serverTime = GameTime.ServerTime;
        int secondsLeft = endTime - serverTime;
        if (secondsLeft < 0)
        {
            secondsLeft = 0;
        }
        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.AttackLog.Replay.SharingNotAvailable", DateUtils.FormatSeconds(secondsLeft, 2)));
    }

    void OnShare(ChatType chatType)
    {
        // The text is trimmed before the bad-word filter runs. Empty input is still sent, as an
        // empty string.
        string message = BadWordsFilter.ReplaceBadWords(_inputField.text.Trim());
        _shareAction.OnShare(chatType, message);
        Hide(false);
    }

    /// <summary>
    /// The only action whose cooldown can block sharing; it asks the chat controller of the chosen
    /// type for its replay cooldown.
    /// </summary>
    class ShareReplayAction : IShareAction
    {
        readonly long _replayId;

        public ShareReplayAction(long replayId)
        {
            _replayId = replayId;
        }

        public bool IsUnderCooldown(ChatType chatType)
        {
            return Main.Instance.Session.Chat[chatType].GetReplayCooldown().IsUnderCooldown();
        }

        public void OnShare(ChatType chatType, string message)
        {
            Main.Instance.Session.Chat.TrySendReplayMessage(_replayId, message, chatType);
        }
    }

    /// <summary>
    /// Never under cooldown, so the handler for either chat is always OnShare.
    /// </summary>
    class ShareEquipmentAction : IShareAction
    {
        readonly EquipmentEntry _equipment;

        public ShareEquipmentAction(EquipmentEntry equipment)
        {
            _equipment = equipment;
        }

        public bool IsUnderCooldown(ChatType chatType)
        {
            return false;
        }

        public void OnShare(ChatType chatType, string message)
        {
            Main.Instance.Session.Chat.TrySendEquipmentMessage(_equipment, message, chatType);
        }
    }

    /// <summary>
    /// Sends only the view's Id, not the view object, and is never under cooldown.
    /// </summary>
    class ShareEquipmentViewAction : IShareAction
    {
        readonly int _equipmentViewId;

        public ShareEquipmentViewAction(int equipmentViewId)
        {
            _equipmentViewId = equipmentViewId;
        }

        public bool IsUnderCooldown(ChatType chatType)
        {
            return false;
        }

        public void OnShare(ChatType chatType, string message)
        {
            Main.Instance.Session.Chat.TrySendEquipmentViewMessage(_equipmentViewId, message, chatType);
        }
    }

    /// <summary>
    /// Never under cooldown, so sending is never blocked.
    /// </summary>
    class ShareResourceAction : IShareAction
    {
        readonly ResourceType _resource;

        public ShareResourceAction(ResourceType resource)
        {
            _resource = resource;
        }

        public bool IsUnderCooldown(ChatType chatType)
        {
            return false;
        }

        public void OnShare(ChatType chatType, string message)
        {
            Main.Instance.Session.Chat.TrySendResourceMessage(_resource, message, chatType);
        }
    }

    /// <summary>
    /// Never under cooldown, so sending is never blocked.
    /// </summary>
    class ShareGemstoneAction : IShareAction
    {
        readonly GemstoneEntry _gemstone;

        public ShareGemstoneAction(GemstoneEntry gemstone)
        {
            _gemstone = gemstone;
        }

        public bool IsUnderCooldown(ChatType chatType)
        {
            return false;
        }

        public void OnShare(ChatType chatType, string message)
        {
            Main.Instance.Session.Chat.TrySendGemstoneMessage(_gemstone, message, chatType);
        }
    }

    /// <summary>
    /// The seam between the dialog and the item kinds: one call gates the button state, and the
    /// other performs the send.
    /// </summary>
    interface IShareAction
    {
        bool IsUnderCooldown(ChatType chatType);
        void OnShare(ChatType chatType, string message);
    }
}
}
