/*
 * Presents an offer as a news entry. The header, text, image and rewards come from the offer's
 * display settings, and collecting rewards applies the offer through the session. The read and
 * reported flags persist in account-dependent shared data, keyed by offer id and notification id,
 * so each offer-and-notification pair is tracked on its own. ShowWindowIfNeeded queues a one-time
 * purchase-complete dialog; pressing OK records the report and opens this message in the
 * location's news view.
 */
using System.Collections.Generic;
using Sh.Offers.Logic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.News;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.Offers
{
    public class OfferNewsMessage : AdvancedRewardsNewsMessage
    {
        private readonly Offer _offer;
        private readonly NewsMessage _settings;

        public OfferNewsMessage(Offer offer, Notification notification, bool offerWasApplied) : base(notification)
        {
            _offer = offer;
            _settings = _offer.Settings.Display.NewsMessage;
            // The caller's applied flag seeds RewardWasClaimed, so a message built for an already
            // applied offer is blocked by the guard in CollectRewards.
            RewardWasClaimed = offerWasApplied;
            // Read state is restored from storage because it outlives this object; a new
            // offer-and-notification pair starts as unread.
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
        }

        public override string LocalizedHeader
        {
            get { return Localization.Get(_settings.Title); }
        }

        public override string LocalizedText
        {
            get { return Localization.Get(_settings.Description, _offer.GetOptionalTextParams()); }
        }

        public override IList<Reward> Rewards
        {
            get { return _offer.GetRewardsForUi(true); }
        }

        public override string Image
        {
            get { return _offer.Settings.Display.NewsMessage.Image; }
        }

        public override void SetWasRead()
        {
            WasRead = true;
            // Saving the flag means the next message built for the same offer and notification
            // starts as read.
            SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
        }

        public override void CollectRewards()
        {
            // This guard stops a second application; the first log records both ids before the
            // error is raised.
            if (RewardWasClaimed)
            {
                Log.Logger.LogFormat("OfferNewsMessage.CollectRewards already applied offer {0} notification {1}",
                    _offer.GetId(), GetNotificationId());
                Log.Logger.Error("OfferNewsMessage.CollectRewards already applied");
                return;
            }
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Offers.PurchaseCompleted"));
            Main.Instance.Session.Offers.ApplyOffer(_offer, GetNotification());
            // The flag is set after ApplyOffer returns, so any later call stops at the guard
            // above.
            RewardWasClaimed = true;
        }

        public void ShowWindowIfNeeded()
        {
            // Once the report flag is stored, this method does nothing for this pair.
            if (SharedData.AccountDependent.LoadBool(WasReportedSharedDataKey, false))
            {
                return;
            }
            // Any queued SimpleDialog blocks this one; the call returns without queuing, and a
            // later call can try again.
            if (Main.Instance.GuiManager.DialogsQueue.HasQueuedDialog<Sh.UnityUI.SimpleDialog>())
            {
                Log.Logger.Warning("OfferNewsMessage.ShowWindowIfNeeded dialog already scheduled");
                return;
            }

            Main.Instance.GuiManager.DialogsQueue.ShowQueuedDialog<Sh.UnityUI.SimpleDialog>(baseDialog =>
            {
                Sh.UnityUI.SimpleDialog dialog = baseDialog as Sh.UnityUI.SimpleDialog;
                if (dialog == null)
                {
                    Log.Logger.Error("OfferNewsMessage.ShowWindowIfNeeded dialog is not simple dialog");
                    return;
                }
        
                dialog.InitOkDialog(
                    Localization.Get("LID.Offers.PurchaseComplete.Caption"),
                    Localization.Get("LID.Offers.PurchaseComplete.Description"),
                    Localization.Get("LID.Offers.PurchaseComplete.Button"));
                dialog.EnableCloseButton(true);
                dialog.OnOk = delegate
                {
                    // The reported flag is saved only in the OK handler, so if the dialog closes
                    // without OK, the window can be queued again.
                    SharedData.AccountDependent.SaveBool(WasReportedSharedDataKey, true);
                    Game.Instance.Location.News.ShowMessage(this);
                };
            });
        }

        private string WasReadSharedDataKey
        {
            // The key combines both ids; for example, offer 7 and notification 3 give the suffix
            // "_7_3".
            get { return "OfferNewsMessage.WasReadSharedDataKey_" + _offer.GetId() + "_" + GetNotificationId(); }
        }

        private string WasReportedSharedDataKey
        {
            get { return "OfferNewsMessage.WasReportedSharedDataKey_" + _offer.GetId() + "_" + GetNotificationId(); }
        }
    }
}
