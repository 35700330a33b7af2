/*
 * The non-generic base lets the container keep views for any message type in one list. The generic
 * version casts the message to its own type, stores the message and the claim callback, and then
 * calls the subclass's RefreshContent.
 */
using System;
using UnityEngine;
using Sh.News;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public abstract class CustomNewsMessageContent : MonoBehaviour
    {
        public abstract void Refresh(INewsMessage message, Action<INewsMessage> claimRewardAction);
    }

    public abstract class CustomNewsMessageContent<TMessage> : CustomNewsMessageContent where TMessage : class, INewsMessage
    {
        protected TMessage Message;
        protected Action<INewsMessage> ClaimRewardAction;

        public override void Refresh(INewsMessage message, Action<INewsMessage> claimRewardAction)
        {
            var typedMessage = message as TMessage;
            // If the cast fails, only an error is logged. Message becomes null and RefreshContent
            // still runs.
            if (typedMessage == null)
            {
                Logger.Error("CustomNewsMessageContent.Refresh wrong parameters ");
            }

            Message = typedMessage;
            ClaimRewardAction = claimRewardAction;
            RefreshContent();
        }
        
        protected abstract void RefreshContent();
    }
}
