/*
 * Anchored placeholder for a room slot. It shows either a build icon or a stack label, with a
 * connector on each side that can stack. Both Init methods set the same sort order and switch off
 * the elements that the other mode turns on.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.LocationObjectsElements {
    public class RoomPlaceHolderGraphicsHolder : AnchoredUiObject {
        [SerializeField]
        private Image _buildIcon;
        [SerializeField]
        private Text _possibleStackLabel;
        [SerializeField]
        private RectTransform _leftConnector;
        [SerializeField]
        private RectTransform _rightConnector;

        /// <summary>
        /// Always true, so the placeholder also stays visible in the tutorial view.
        /// </summary>
        public override bool MustShowInTutorialView {
            get {
                return true;
            }
        }

        public void InitAsBuild() {
            SetSortOrder(SortOrder.ROOM_PLACEHOLDER);

            _buildIcon.gameObject.SetActive(true);
            _possibleStackLabel.gameObject.SetActive(false);
		    _leftConnector.gameObject.SetActive(false);
		    _rightConnector.gameObject.SetActive(false);
        }

        /// <summary>
        /// Note the parameter order: right comes before left, and each flag shows the connector on
        /// its own side.
        /// </summary>
        public void InitAsStackable(bool rightStack, bool leftStack) {
            SetSortOrder(SortOrder.ROOM_PLACEHOLDER);

            _buildIcon.gameObject.SetActive(false);
            _possibleStackLabel.gameObject.SetActive(true);
		    _leftConnector.gameObject.SetActive(leftStack);
		    _rightConnector.gameObject.SetActive(rightStack);
        }
    }
}
