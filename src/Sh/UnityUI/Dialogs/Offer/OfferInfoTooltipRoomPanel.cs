/*
 * Renders one room of the offer tooltip: its localized name, the level it will reach, a caption
 * shown only for grade gains, and one sub-upgrade slot per entry in the room's SubUpgrades.
 */
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Offer
{
    public class OfferInfoTooltipRoomPanel : MonoBehaviour
    {
        [SerializeField] private GameObject _roomCaptionGameObject;
        [SerializeField] private Transform _upgradesContent;
        [SerializeField] private Text _nameText;
        [SerializeField] private Text _levelText;
        [SerializeField] private OfferInfoTooltipSubUpgradeSlot _subUpgradePrefab;

        public void Init(OfferInfoTooltipData.RoomInfo roomInfo)
        {
            // The caption is visible only when the target grade is above the room's current grade;
            // an equal or lower target hides it.
            _roomCaptionGameObject.SetActive(roomInfo.TargetGrade > roomInfo.Room.Room.Grade);

            _nameText.text =
                Localization.Get(roomInfo.Room.Room.Name);
            // Rooms flagged to display the grade decreased by one show target minus one, clamped
            // to at least 1: target 5 shows 4, target 1 shows 1.
            _levelText.text =
                Localization.Get("LID.OfferDialog.Tooltip.Level$1",
                    roomInfo.Room.ShouldDisplayGradeDecreasedByOne() ? Mathf.Max(1, roomInfo.TargetGrade - 1) : roomInfo.TargetGrade);

            // Clears slots from a previous Init so re-initializing does not duplicate them.
            _upgradesContent.DestroyChildren();

            foreach (var data in roomInfo.SubUpgrades)
            {
                OfferInfoTooltipSubUpgradeSlot slot = Instantiate(_subUpgradePrefab, _upgradesContent, false);
                slot.Init(data);
            }
        }
    }
}
