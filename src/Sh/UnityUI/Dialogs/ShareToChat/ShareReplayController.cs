/*
 * Share-dialog controller for a replay. It sends the replay id, message and copied location
 * changes to the chosen chat, always offers every button, and uses the chat's own replay cooldown.
 */
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs.ShareToChat.Cooldown;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.ShareToChat
{
    public class ShareReplayController : IShareToChatDialogController
    {
        private readonly long _replayId;
        private CopiedLocationChanges _copiedLocationChanges;
     
        public ShareReplayController(long replayId, CopiedLocationChanges copiedLocationChanges)
        {
            _replayId = replayId;
            _copiedLocationChanges = copiedLocationChanges;
        }

        public void OnShare(ChatType chatType, string message)
        {
            Main.Instance.Session.Chat.TrySendReplayMessage(_replayId, message, _copiedLocationChanges, chatType);
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get("LID.ShareReplay.Title");
        }

        public string GetLocalizedDescription()
        {
            return Localization.Get("LID.ShareReplay.Placeholder");
        }

        public ShareToChatDialogButtons GetButtonsType()
        {
            // Unlike the item controllers, the button set is fixed to All rather than passed in.
            return ShareToChatDialogButtons.All;
        }

        public IShareToChatCooldownController CreateCooldown()
        {
            // Its SaveCooldownTime does nothing; the cooldown is read from the chat controller.
            return new ShareReplayCooldownController();
        }
    }
}
