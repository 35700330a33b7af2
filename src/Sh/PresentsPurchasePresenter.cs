/*
 * Runs the dialog in which the player picks a present for a recipient and then sends it or buys
 * it. ShowDialog builds a presenter, whose constructor opens the dialog at once. PrepareView then
 * fills the texts and present lists, and SubscribeHandlers hooks session and dialog events, so the
 * first refresh runs before any event can arrive. OnPresentsChanged rebuilds the resource,
 * real-purchase and temporary lists and re-applies the current selection, which SetCurrentPresent
 * stores and shows in the panels. Sending goes through SendCurrentPresent, ConfirmSendPresent and
 * CompleteSendPresent in turn. The last asks the session to buy or send the present and closes the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions;
using Sh.Rewards;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;

namespace Sh
{
    public class PresentsPurchasePresenter
    {
        /// <summary>
        /// Set to null once a send completes, which turns later list refreshes and selection
        /// changes into no-ops.
        /// </summary>
        private PresentsPurchaseDialog _dialog;
        private readonly IProfilePresentsData _data;

        /// <summary>
        /// Selection, description and visibility are kept here rather than read from the dialog, so
        /// RestoreDialogFromSource can copy them into a new presenter.
        /// </summary>
        private IPresentData _currentPresent;
        private string _description;
        private ReceievedPresentEntry.Types.VisibilityState _visibilityState;

        /// <summary>
        /// Compares presents by id, so the same present fetched from different lists counts as one.
        /// </summary>
        private static readonly PresentsEqualityComparerById PresentsEqualityComparer = new PresentsEqualityComparerById();

        private PresentsPurchasePresenter(IProfilePresentsData data)
        {
            _data = data;

            // The dialog is shown as the presenter is built, so callers must follow with
            // PrepareView before the player sees empty content.
            _dialog = Main.Instance.GuiManager.ShowDialog<PresentsPurchaseDialog>();
        }

        private void PrepareView()
        {
            _dialog.SetTitle(Localization.Get("LID.PresentsPurchase.Title"));
            _dialog.SetDescriptionPlaceholder(Localization.Get("LID.PresentsPurchase.DescriptionPlaceHolder"));
            _dialog.SetChangeVisibilityDescription(Localization.Get("LID.PresentsPurchase.ChangeVisibilityDescription"));
            _dialog.SetRealPurchaseDesription(Localization.Get("LID.PresentsPurchase.RealPurchaseDescription"));
            _dialog.SetLifeTimeDescription(Localization.Get("LID.PresentsPurchase.LifeTimeDescription"));
            _dialog.SetAdditionalPresentText(Localization.Get("LID.PresentsPurchase.AdditionalPresent"));
            // The Send button is wired to SendCurrentPresent, which starts the restriction check
            // and confirmation chain.
            _dialog.SetSendPresentHandler(Localization.Get("LID.PresentsPurchase.Send"), SendCurrentPresent);
            _dialog.SetRecipientName(_data.GetRecipient().Character.Name);
            _dialog.SetCurrentPresentName(string.Empty);

            _dialog.SetSelectElementHandler(SetCurrentPresent);

            _dialog.SetAdditionalPresentPanelVisible(false);
            _dialog.SetLifeTimePanelVisible(false);

            // Calls the change handler directly with the local Game.Id so its guard passes,
            // filling the lists and re-applying any selection copied in by
            // RestoreDialogFromSource.
            OnPresentsChanged(Game.Id, true);

            // Preselects the first reserved present that appears in none of the available groups,
            // so the player's held but otherwise hidden present is offered first.
            var reservedPresent = GetHiddenReservedPresents().FirstOrDefault();
            if (reservedPresent != null)
            {
                _dialog.TrySelectPresentForResources(reservedPresent);
            }
        }

        private void SubscribeHandlers()
        {
            Main.Instance.Session.Presents.OnPresentsChanged += OnPresentsChanged;

            _dialog.OnDescriptionChanged += OnDescriptionChanged;
            _dialog.OnVisibilityStateChanged += OnVisibilityStateChanged;
            // Unsubscribes from the session event when the dialog is destroyed, so the session
            // stops calling into this presenter.
            _dialog.OnDestroyed += Dispose;
        }

        private void Dispose()
        {
            Main.Instance.Session.Presents.OnPresentsChanged -= OnPresentsChanged;
        }

        private void OnPresentsChanged(int characterId, bool addedOrRemoved)
        {
            // Ignores changes for other characters, and any change after the dialog has been
            // closed and released.
            if (characterId != Game.Id || _dialog == null) return;

            var availableForResourcePresents = DataHelper.Presents.GetPresentsForResources(_data.GetAvailableGroups());
            // Hidden reserved presents are inserted after at most the first two resource presents:
            // with 5 entries they go at index 2, with 1 entry at index 1, with none at index 0.
            availableForResourcePresents.InsertRange(Math.Min(2, availableForResourcePresents.Count), GetHiddenReservedPresents());

            _dialog.SetPresentsForResources(availableForResourcePresents);
            // All tabs start hidden. Resources is shown together with RealPurchase or Temporary
            // only when that list is non-empty, so with neither list there are no tabs at all.
            _dialog.SetTabsVisible(PresentsTabType.Resources, false);
            _dialog.SetTabsVisible(PresentsTabType.Temporary, false);
            _dialog.SetTabsVisible(PresentsTabType.RealPurchase, false);

            var availableForRealPurchasePresents =
                DataHelper.Presents.GetPresentsForRealPurchase(_data.GetAvailableGroups());

            if (availableForRealPurchasePresents.Count > 0)
            {
                _dialog.SetPresentsForRealPurchase(availableForRealPurchasePresents);
                _dialog.SetTabsVisible(PresentsTabType.Resources, true);
                _dialog.SetTabsVisible(PresentsTabType.RealPurchase, true);
                _dialog.SetResourcesTabClickHandler(() => { });
                _dialog.SetRealPurchaseTabClickHandler(() => { });
            }

            var availableTemporaryPresents = DataHelper.Presents.GetPresentsTemporary(_data.GetAvailableGroups());
            if (availableTemporaryPresents.Count > 0)
            {
                _dialog.SetPresentsTemporary(availableTemporaryPresents);
                _dialog.SetTabsVisible(PresentsTabType.Resources, true);
                _dialog.SetTabsVisible(PresentsTabType.Temporary, true);
                _dialog.SetResourcesTabClickHandler(() => { });
                _dialog.SetTemporaryTabClickHandler(() => { });
            }

            // Re-applying the stored selection refreshes its name, button text and panels against
            // the new data.
            SetCurrentPresent(_currentPresent);
        }

        private IEnumerable<IPresentData> GetHiddenReservedPresents()
        {
            // Collects every present in the recipient's available groups across all three
            // categories, deduplicated by id.
            var availablePresents = new HashSet<IPresentData>(PresentsEqualityComparer);
            availablePresents.UnionWith(DataHelper.Presents.GetPresentsForResources(_data.GetAvailableGroups()));
            availablePresents.UnionWith(DataHelper.Presents.GetPresentsForRealPurchase(_data.GetAvailableGroups()));
            availablePresents.UnionWith(DataHelper.Presents.GetPresentsTemporary(_data.GetAvailableGroups()));

            var result = new List<IPresentData>();
            // Keeps only reserved presents whose id matches no available present, and copies them
            // into a list so the result is a snapshot.
            result.AddRange(Main.Instance.Session.Presents.GetReservedPresents().Where(reservedPresent => !availablePresents.Contains(reservedPresent, PresentsEqualityComparer)));
            return result;
        }

        public static void ShowDialog(IProfilePresentsData data)
        {
            // Constructor, PrepareView and SubscribeHandlers must run in this order: the dialog
            // must exist before it is filled, and filling comes before events are hooked.
            var presenter = new PresentsPurchasePresenter(data);
            presenter.PrepareView();
            presenter.SubscribeHandlers();
        }

        private static void RestoreDialogFromSource(PresentsPurchasePresenter source)
        {
            // Without a selected present there is nothing worth restoring, so no new dialog is
            // opened.
            if (source._currentPresent == null)
            {
                return;
            }

            // Builds a fresh presenter with its own new dialog but carries over the player's
            // choices, so a later send uses the same description and visibility.
            var presenter = new PresentsPurchasePresenter(source._data)
            {
                _description = source._description,
                _currentPresent = source._currentPresent,
                _visibilityState = source._visibilityState
            };

            presenter.PrepareView();
            presenter.SubscribeHandlers();
        }

        #region Отработка действия игрока

        private void OnDescriptionChanged(string text)
        {
            _description = text;
        }

        private void OnVisibilityStateChanged(bool state)
        {
            // A checked toggle makes the present visible to all, an unchecked one to the recipient
            // only.
            _visibilityState = state
                ? ReceievedPresentEntry.Types.VisibilityState.ALL
                : ReceievedPresentEntry.Types.VisibilityState.ONLY_RECIPIENT;
        }

        /// <summary>
        /// Получить имя подарка для диалога покупки подарков.
        /// </summary>
        public static string GetLocalizedName(IPresentData present)
        {
            // Starts from the localized name id, or an empty string when the present has none.
            var presentNameLid = present.GetNameLid();
            var presentName = presentNameLid != null ? Localization.Get(presentNameLid) : string.Empty;

            if (present.GetReward() != null)
            {
                // A present with a reward is named after that reward's full name, which overrides
                // the name id.
                presentName = RewardsHelper.GetLocalizedFullName(present.GetReward());
            }

            // Only newline characters at either end are removed: "\nRose\n" becomes "Rose", while
            // spaces stay.
            return presentName.Trim('\n');
        }

        public static string GetRestrictionFailLid(Present presentData)
        {
            // Falls back to a default failure text id when the present defines none, as null or
            // empty.
            return string.IsNullOrEmpty(presentData.RestrictionFailLid)
                ? "LID.PresentsPurchase.SendFail.Default"
                : presentData.RestrictionFailLid;
        }

        private void SetCurrentPresent(IPresentData present)
        {
            if (_dialog == null) return;

            _currentPresent = present;

            // Clearing the selection blanks the name and hides both optional panels.
            if (present == null)
            {
                _dialog.SetCurrentPresentName(string.Empty);
                _dialog.SetLifeTimePanelVisible(false);
                _dialog.SetAdditionalPresentPanelVisible(false);
                return;
            }

            var session = Main.Instance.Session;

            _dialog.SetCurrentPresentName(GetLocalizedName(_currentPresent));

            // The button reads Send when the present costs resources or the player already holds
            // reserved copies of it, and Buy otherwise.
            _dialog.SetSendPresentText(present.GetResourcesPrice() != null ||
                                        session.Presents.GetReservedPresentsCount(present) > 0
                ? Localization.Get("LID.PresentsPurchase.Send")
                : Localization.Get("LID.PresentsPurchase.Buy"));

            // The lifetime panel appears only when the present has a lifetime value.
            var lifetimeSeconds = present.GetLifeTimeSeconds();

            //показываем время жизни, если оно указано в профиле подарка

            if (lifetimeSeconds.HasValue)
            {
                _dialog.SetLifeTimePanelVisible(true);
                _dialog.SetLifeTime(lifetimeSeconds.Value);
            }
            else
            {
                _dialog.SetLifeTimePanelVisible(false);
            }

            //показываем добавочный подарок у M2P-подарков

            _dialog.SetAdditionalPresentPanelVisible(_currentPresent.GetReward() != null && _currentPresent.HasViewData());
            // The description panel is refreshed for every non-null selection.
            _dialog.SetDescriptionPanel(present);
        }

        private void SendCurrentPresent()
        {
            if (_currentPresent == null)
            {
                return;
            }

            // Presents without send restrictions skip the check and go straight to confirmation.
            if (_currentPresent.ToProto().SendRestrictionsNullOrEmpty)
            {
                ConfirmSendPresent();
            }
            else
            {
                // If the recipient fails the restrictions, a message built from the present's
                // failure text id is shown and nothing is sent.
                if (_data.CheckSendRestrictions(_currentPresent))
                {
                    ConfirmSendPresent();
                }
                else
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get(GetRestrictionFailLid(_currentPresent.ToProto())));
                }
            }
        }

        private void ConfirmSendPresent()
        {
            if (_currentPresent == null)
            {
                return;
            }

            var price = _currentPresent.GetResourcesPrice();

            // A reserved present is checked first, so a held copy is sent after a plain yes/no
            // prompt even when the present also has a resource price.
            if (Main.Instance.Session.Presents.IsReservedPresent(_currentPresent))
            {
                var dlg = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();

                dlg.InitYesNoDialog(
                    Localization.Get("LID.PresentsPurchase.Confirm.Title"),
                    Localization.Get(
                        "LID.PresentsPurchase.Confirm.$1.$2",
                        GetLocalizedName(_currentPresent),
                        _data.GetRecipient().Character.Name),
                    Localization.Get("LID.Yes"),
                    Localization.Get("LID.No"));

                // Only a Yes answer completes the send; No just leaves the purchase dialog as it
                // is.
                dlg.OnYesNo += result => { if (result) CompleteSendPresent(); };
            }
            else if (price != null)
            {
                // Only the first entry of the price is offered; its key and value are passed to
                // the buy dialog.
                var resourceType = price.First();

                var dlg = Main.Instance.GuiManager.ShowDialog<BuyForResourceDialog>();

                dlg.InitBuyForResource(
                    Localization.Get("LID.PresentsPurchase.Confirm.Title"),
                    Localization.Get("LID.PresentsPurchase.Confirm.$1.$2",
                        GetLocalizedName(_currentPresent),
                        _data.GetRecipient().Character.Name),
                    resourceType.Key,
                    resourceType.Value,
                    CompleteSendPresent,
                    () => RestoreDialogFromSource(this),
                    () => true);
            }
            else
            {
                // A present that is neither reserved nor priced in resources is handed to the
                // session without a confirmation here.
                CompleteSendPresent();
            }
        }

        private void CompleteSendPresent()
        {
            if (_currentPresent == null)
            {
                return;
            }

            // Passes the recipient's character id, the chosen visibility and the typed description
            // to the session, which buys or sends the present.
            Main.Instance.Session.Presents.TryBuyOrSendPresent(_currentPresent, _data.GetRecipient().Character.Id,
                _visibilityState, _description);

            // The dialog stays open while a diamond purchase is in progress. Otherwise it is
            // hidden and released, which stops further refreshes through the null checks.
            if (_dialog == null || ShopManager.DiamondPurchaseInProgress) return;
            _dialog.Hide(false);
            _dialog = null;
        }

        #endregion
    }
}
