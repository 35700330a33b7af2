/*
 * Shows one of four pages in an arsenal room's upgrade dialog and sets the upgrade control to
 * match. The page depends on two things: whether the room is at grade 1 (repair) or any other
 * grade (upgrade), and whether _upgradeRoom reports the upgrade as restricted. After the page is
 * shown, the button is relabelled for repair where needed and disabled when restricted.
 */
using UnityEngine;

namespace Sh.UnityUI.Defence
{
    public class ArsenalUpgradeDialog : BaseUpgradeRoomDialog
    {
        [SerializeField]
        private ArsenalUpgradeDialogPage _repairNotAvailiable;

        [SerializeField]
        private ArsenalUpgradeDialogPage _repairAvailiable;

        [SerializeField]
        private ArsenalUpgradeDialogPage _upgradeNotAvailiable;

        [SerializeField]
        private ArsenalUpgradeDialogPage _upgradeAvailiable;

        [SerializeField]
        private IconWithTooltip _defenceTypePrefab;

        protected override void InitUpgradeRoom()
        {
            var currentPage = GetCurrentPage();
            currentPage.gameObject.SetActive(true);
            currentPage.Init(room, _defenceTypePrefab);

            // At grade 1 the button gets the repair label, matching the repair pages that
            // GetCurrentPage picks.
            if (room.Room.Grade == 1)
            {
                _upgradeRoom.SetUpgradeButtonLabel(Localization.Get("LID.ContextAction.Repair"));
            }

            // A restricted room still shows its not-available page, and its upgrade control is
            // disabled as well.
            if (_upgradeRoom.UpgradeRestricted())
                _upgradeRoom.Disable();
        }

        /// <summary>
        /// Grade picks repair or upgrade, and restriction picks the not-available variant; for
        /// example, grade 3 and restricted gives _upgradeNotAvailiable.
        /// </summary>
        private ArsenalUpgradeDialogPage GetCurrentPage()
        {
            if (room.Room.Grade == 1)
            {
                if (_upgradeRoom.UpgradeRestricted())
                {
                    return _repairNotAvailiable;
                }
                else
                {
                    return _repairAvailiable;
                }
            }
            else
            {
                if (_upgradeRoom.UpgradeRestricted())
                {
                    return _upgradeNotAvailiable;
                }
                else
                {
                    return _upgradeAvailiable;
                }
            }
        }

        protected override bool IsSetWarningNeeded()
        {
            return false;
        }
    }
}
