/*
 * A news message tied to an offer that targets one unit. The constructor takes the notification's
 * id and operation time, resolves the unit id from the offer's state extension, and loads the read
 * flag from SharedData.AccountDependent. That flag is stored under a key built from the offer id,
 * notification id and unit id. The message counts as expired once its unit is missing or being
 * deported. ShowWindowIfNeeded queues a purchase-complete dialog, and that dialog's OK button
 * opens this message in the location news.
 */
using System;
using System.Collections.Generic;
using Sh.Offers;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.Utils.Log;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.News.CustomNews {
    using Offer = Sh.Offers.Offer;
    public class OfferUnitMessage : CustomNewsMessage {
        private readonly Offer _offer;
        private readonly Settings.NewsMessage _settings;
        private readonly int _distributePeriodStartTime;
        /// <summary>
        /// Resolved once at construction and used only in the read-flag key; GetUnit resolves the
        /// id again from the offer on every call.
        /// </summary>
        private readonly int _unitId;
        private readonly int _notificationId;

        public OfferUnitMessage(Offer offer, Notification notification, bool offerWasApplied) {
            _offer = offer;
            _notificationId = notification.Id;
            _settings = _offer.Settings.Display.NewsMessage;
            _distributePeriodStartTime = notification.OperationTime;
            _unitId = GetUnitId(_offer);
            // Must come after _offer, _notificationId and _unitId are set, because
            // WasReadSharedDataKey is built from all three.
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey);
        }

        private Unit GetUnit(Offer offer) {
            return Game.Instance.Location.Units.GetUnitById(GetUnitId(offer));
        }

        /// <summary>
        /// The offer's settings are looked up by id: UPGRADE_SETTLER_POTENTIAL reads the
        /// settler-potential state extension, and every other type is read as a
        /// train-unit-for-equipment state.
        /// </summary>
        private int GetUnitId(Offer offer) {
            var offerSettings = DataHelper.Offers.GetById(offer.GetId());

            if (offerSettings.Type == Settings.Offer.Types.Type.UPGRADE_SETTLER_POTENTIAL) {
                return GetSettlerPotentialState(offer).UnitId;
            }
            return GetTrainUnitForEquipmentState(offer).UnitId;
        }

        private TrainUnitForEquipmentOfferState GetTrainUnitForEquipmentState(Offer offer) {
            return offer.State.GetExtension<TrainUnitForEquipmentOfferState>(TrainUnitForEquipmentOfferState.Ext);
        }

        private UpgradeSettlerPotentialOfferState GetSettlerPotentialState(Offer offer) {
            return offer.State.GetExtension<UpgradeSettlerPotentialOfferState>(UpgradeSettlerPotentialOfferState.Ext);
        }

        public Unit GetUnit() {
            return GetUnit(_offer);
        }

        public bool UnitIsGone() {
            var unit = GetUnit(_offer);
            // A null lookup and a DEPORTATION movement both count as gone; IsExpired and the
            // show-unit button in ShowUnitNewsMessageContent both rely on this.
            if (unit == null || unit.GetMovement().GetMovementType() == UnitMovementStrategy.Type.DEPORTATION) {
                return true;
            }
            return false;
        }

        public override string LocalizedHeader => Localization.Get(_settings.Title);

        public override string LocalizedText => Localization.Get(_settings.Description, _offer.GetOptionalTextParams());

        public override string Image => _offer.Settings.Display.NewsMessage.Image;

        /// <summary>
        /// Carries no rewards: each read returns a new empty list, and CollectRewards does nothing.
        /// </summary>
        public override IList<Reward> Rewards => new List<Reward>();

        /// <summary>
        /// Example: offer id 5, notification 12 and unit 40 give
        /// "OfferUnitMessage.WasReadSharedDataKey_5_12_40", so a new notification for the same
        /// offer and unit gets its own read state.
        /// </summary>
        private string WasReadSharedDataKey => "OfferUnitMessage.WasReadSharedDataKey_" + _offer.GetId() + "_" + _notificationId + "_" + _unitId;

        /// <summary>
        /// Stores the flag only on the first transition to read; the in-memory flag is set either
        /// way.
        /// </summary>
        public override void SetWasRead() {
            if (!WasRead) {
                SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
            }
            WasRead = true;
        }

        public override void CollectRewards() {
        }

        /// <summary>
        /// The notification's operation time, fixed at construction, not the time this object was
        /// created.
        /// </summary>
        public override int ReceptionTime => _distributePeriodStartTime;

        public override Type GetMessageType() {
            return typeof(ShowUnitNewsMessageContent);
        }

        public override bool IsExpired() {
            return UnitIsGone();
        }

        /// <summary>
        /// Deletes the stored read flag along with the message so the key does not remain in shared
        /// data.
        /// </summary>
        public override void OnRemove() {
            SharedData.AccountDependent.Delete(WasReadSharedDataKey);
        }

        /// <summary>
        /// Reads the stored flag rather than WasRead. It does nothing once the message is read, and
        /// it does nothing while any SimpleDialog is already queued.
        /// </summary>
        public void ShowWindowIfNeeded() {
            if (SharedData.AccountDependent.LoadBool(WasReadSharedDataKey)) {
                return;
            }
            if (Main.Instance.GuiManager.DialogsQueue.HasQueuedDialog<SimpleDialog>()) {
                Logger.Warning("OfferUnitMessage.ShowWindowIfNeeded dialog already scheduled");
                return;
            }
            Main.Instance.GuiManager.DialogsQueue.ShowQueuedDialog<SimpleDialog>(
                baseDialog => {
                    // The queue hands back a base dialog, so it is cast; a failed cast logs an
                    // error and leaves the dialog uninitialised.
                    var dialog = baseDialog as SimpleDialog;
                    if (dialog == null) {
                        Logger.Error("OfferUnitMessage.ShowWindowIfNeeded dialog is not simple dialog");
                        return;
                    }
                    dialog.InitOkDialog(Localization.Get("LID.Offers.PurchaseComplete.Caption"), Localization.Get("LID.Offers.PurchaseComplete.Description"), Localization.Get("LID.Offers.PurchaseComplete.Button"));
                    dialog.EnableCloseButton(true);

                    // OK stores the read flag first, so a later ShowWindowIfNeeded returns early,
                    // then opens this message in the location's news.
                    dialog.OnOk = () => {
                        SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
                        Game.Instance.Location.News.ShowMessage(this);
                    };
                });
        }
    }
}
