/*
 * Keeps the live set of auto-clickers, each built from a contract of id, start time and duration.
 * Entries loaded through AddRange resume work silently, while the public Add starts a new contract
 * at the current server time and shows a conclude or renew message. Both paths renew an existing
 * clicker with the same id instead of adding a second one. Cancelling removes the clicker, sends
 * the cancellation through AutoClickerCommands and hides an open purchase info dialog.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs;

namespace Sh.Location.AutoClicker
{
    public class AutoClickerCollection:IEnumerable<Sh.Location.AutoClicker.AutoClicker>
    {
        private readonly List<AutoClicker> _collection = new List<AutoClicker>();

        public IEnumerator<AutoClicker> GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Linear scan that returns the first clicker with this id, or null when none matches.
        /// </summary>
        public AutoClicker GetExistsAutoClicker(int id)
        {
            foreach (AutoClicker autoClicker in _collection)
            {
                if (autoClicker.Id == id)
                    return autoClicker;
            }

            return null;
        }

        private void Add(AutoClickerEntry entry)
        {
            var contract = new AutoClickerContract(entry.Id, entry.StartTime, entry.Duration);
            // Outside the normal location, an inactive contract is dropped; in the normal location
            // it is still created.
            if (Game.IsNotOurNormalLocation() && contract.IsActive() == false)
                return;

            var exists = GetExistsAutoClicker(entry.Id);
            if (exists != null)
            {
                // Only the duration is passed on, so the entry's start time is not applied to an
                // existing clicker.
                exists.RenewContract(entry.Duration);
                return;
            }

            var autoClicker = AutoClicker.Create(contract);
            // Loaded clickers continue their running contract instead of starting a new one as the
            // other Add does.
            autoClicker.ContinueWorking();
            _collection.Add(autoClicker);
        }

        public void AddRange(IEnumerable<AutoClickerEntry> range)
        {
            foreach (AutoClickerEntry entry in range)
            {
                Add(entry);
            }
        }

        public void Add(int autoClickerId, int duration)
        {
            AutoClicker exists = GetExistsAutoClicker(autoClickerId);
            if (exists != null)
            {
                ShowCompleteMessage(false);
                exists.RenewContract(duration);
                return;
            }

            var contract = new AutoClickerContract(autoClickerId, GameTime.ServerTime, duration); 
            var autoClicker = AutoClicker.Create(contract);
            autoClicker.StartWorking();
            ShowCompleteMessage(true);
            _collection.Add(autoClicker);
        }

        public static void ShowCompleteMessage(bool isNewAutoClicker)
        {
            Main.Instance.GuiManager.ShowMessage(
                Localization.Get(
                    isNewAutoClicker ?
                        "LID.AutoClicker.Conclude.Contract.Complete" :
                        "LID.AutoClicker.Renew.Contract.Complete"));
        }

        public void CancelContract(AutoClicker autoClicker)
        {
            // A clicker not in the list sends nothing, so cancelling twice sends only once.
            if (_collection.Remove(autoClicker) == false)
                return;

            AutoClickerCommands.SendCanceled(autoClicker.Id);
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<AutoClickerPurchaseInfoDialog>(dialog => dialog.Hide(false));
        }

        /// <summary>
        /// Each clicker is stopped but stays in the collection.
        /// </summary>
        public void PauseAllActivity()
        {
            foreach (AutoClicker autoClicker in _collection)
            {
                autoClicker.StopPerforming();
            }
        }
    }
}
