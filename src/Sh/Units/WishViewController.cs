/*
 * Connects the session's wish list to units on the location. Init subscribes to added wishes and
 * departing units and shows every active wish, while Dispose removes both handlers, so the two
 * calls must be paired. ShowWish checks that the unit exists, has no unresolved WishComponent and
 * that the wish settings exist. It then attaches and initialises a WishComponent and hands it to
 * the random events manager. A departing unit loses its wish component.
 */
using Sh.ServerInteraction;
using UnityEngine;

namespace Sh.Units
{
    public class WishViewController
    {
        public void Init()
        {
            Main.Instance.Session.Wishes.WishAdded += OnWishAdded;
            Main.Instance.Session.Wishes.UnitDeparted += OnUnitDeparted;

            var items = Main.Instance.Session.Wishes.GetActiveWishes();
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                ShowWish(item);
            }
        }

        public void Dispose()
        {
            Main.Instance.Session.Wishes.WishAdded -= OnWishAdded;
            Main.Instance.Session.Wishes.UnitDeparted -= OnUnitDeparted;
        }

        private void OnWishAdded(WishEntry wishEntry)
        {
            ShowWish(wishEntry);
        }

        private void ShowWish(WishEntry wishEntry)
        {
            Unit unit = Game.Instance.Location.Units.GetUnitById(wishEntry.UnitId);

            if (unit == null)
            {
                Sh.Utils.Log.Logger.LogFormat("unit for wish is null (WishesManager): (currentTime: {0}, wishId={1}, unitId={2}, startTime={3}, duration={4}, endTime={5})", GameTime.ServerTime, wishEntry.WishId, wishEntry.UnitId, wishEntry.StartTime, wishEntry.Duration, wishEntry.StartTime + wishEntry.Duration);
                return;
            }

            WishComponent wishComponent = unit.gameObject.GetComponent<WishComponent>();

            // A component whose wish already succeeded or failed is ignored here, so a new one is
            // added beside it while the old one awaits destruction.
            if (wishComponent != null && !wishComponent.IsDestroyed())
            {
                Sh.Utils.Log.Logger.LogFormat("wishComponent for wish is not null (WishesManager): (currentTime: {0}, wishId={1}, unitId={2}, startTime={3}, duration={4}, endTime={5})", GameTime.ServerTime, wishEntry.WishId, wishEntry.UnitId, wishEntry.StartTime, wishEntry.Duration, wishEntry.StartTime + wishEntry.Duration);
                return;
            }

            var wish = DataHelper.GetWish(wishEntry.WishId);
            if (wish == null)
            {
                Sh.Utils.Log.Logger.LogFormat("wish for wish is null (WishesManager): (currentTime: {0}, wishId={1}, unitId={2}, startTime={3}, duration={4}, endTime={5})", GameTime.ServerTime, wishEntry.WishId, wishEntry.UnitId, wishEntry.StartTime, wishEntry.Duration, wishEntry.StartTime + wishEntry.Duration);
                return;
            }

            Sh.Utils.Log.Logger.LogFormat("Add wish to unit (WishesManager): (currentTime: {0}, wishId={1}, unitId={2}, startTime={3}, duration={4}, endTime={5})", GameTime.ServerTime, wishEntry.WishId, wishEntry.UnitId, wishEntry.StartTime, wishEntry.Duration, wishEntry.StartTime + wishEntry.Duration);

            wishComponent = unit.gameObject.AddComponent<WishComponent>();
            wishComponent.Init(wishEntry, wish);
            // Checks the time at once, so an entry that is already expired fails immediately
            // instead of waiting for the next timed update.
            wishComponent.UpdateGameTime();

            if (Game.Instance.Location != null)
            {
                Game.Instance.Location.RandomEventsManager.UnitGotComponent(unit, wishComponent);
            }
        }

        private void OnUnitDeparted(int unitId)
        {
            Unit unit = Game.Instance.Location.Units.GetUnitById(unitId);
            if (unit != null)
                Object.Destroy(unit.gameObject.GetComponent<WishComponent>());
        }
    }
}
