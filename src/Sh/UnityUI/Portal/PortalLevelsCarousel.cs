/*
 * Level carousel of the main portal page; refreshes visible slots and requests the tutorial once.
 */
using System.Linq;
using Sh.Portal;

namespace Sh.UnityUI.Portal
{
    public class PortalLevelsCarousel : BaseCarousel<PortalLevel, PortalLevelSlot>
    {
        public PortalDialogContentPageMain Owner { get; set; }

        private bool _tutorialChecked = false;

        public void RefreshVisibleItems()
        {
            foreach (var visibleSlot in GetVisibleItems())
            {
                // First throws if no data item IsSame matches the slot's data.
                visibleSlot.Refresh(GetDataList().First(element => element.IsSame(visibleSlot.Data)));
            }
        }

        protected override void OnElementViewed(PortalLevel element)
        {
            // With no owner the flag stays false, so a later view tries again.
            if (Owner == null || _tutorialChecked)
            {
                return;
            }
            Owner.TryStartTutorial();
            _tutorialChecked = true;
        }
    }
}
