/*
 * Location-dependent trigger that is true while a location exists and its storage holds at least
 * one chest.
 */
using System.Linq;
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while the storage holds a chest to open.
    /// </summary>
    public class TriggerOnChestInStorage : BaseTrigger
    {

        public TriggerOnChestInStorage(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = true;

        }

        public override void Init()
        {

        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            // Any() is true for one chest or more, whatever the chests are.
            return Game.LocationExists() && Game.Instance.Location.Storage.Chests.Any();
        }
    }
}
