/*
 * Draws a coordinate grid over a UI rectangle: Awake copies a tiled image sized to the parent and
 * adds numeric labels every _cellSize units along both axes, outward from the centre, using
 * templates from CoordinatesImage.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class CoordinateSystemHelper : MonoBehaviour
    {
        [SerializeField] private int _cellSize;
        [SerializeField] private RectTransform _parentUI;
        [SerializeField] private CoordinatesImage _image;

        public enum CoordianateDirection
        {
            VERTICAL,
            HORIZONTAL
        }

        #region MONOBEHAVIOUR METHODS

        private void Awake()
        {
            RawImage tiledImage = Instantiate(_image.GetImage());
            Vector2 parentSizeDelta = _parentUI.sizeDelta;
            tiledImage.GetComponent<RectTransform>().sizeDelta = parentSizeDelta;
            // The UV rect repeats the texture once per cell; e.g. an 800 by 600 parent with
            // _cellSize 50 tiles it 16 by 12 times.
            tiledImage.uvRect = new Rect(0, 0, parentSizeDelta.x / _cellSize, parentSizeDelta.y / _cellSize);
            tiledImage.transform.SetParent(_parentUI, false);

            int xLimit = (int)_parentUI.sizeDelta.x;
            int yLimit = (int)_parentUI.sizeDelta.y;

            // Each axis is labelled in two passes from 0 toward half its size, one positive and
            // one negative; height 600 with cell 50 gives 0 to 250 and 0 to -250.
            createLines(0, yLimit / 2, _cellSize, CoordianateDirection.HORIZONTAL, tiledImage.rectTransform);
            createLines(0, -yLimit / 2, -_cellSize, CoordianateDirection.HORIZONTAL, tiledImage.rectTransform);
            createLines(0, xLimit / 2, _cellSize, CoordianateDirection.VERTICAL, tiledImage.rectTransform);
            createLines(0, -xLimit / 2, -_cellSize, CoordianateDirection.VERTICAL, tiledImage.rectTransform);
        }

        #endregion

        private void createLines(int start, int end, int step, CoordianateDirection direction, RectTransform parent)
        {
            // The sign of step picks the comparison, so the loop counts up or down toward end and
            // stops before reaching it.
            for (int i = start; step > 0 ? i < end : i > end; i += step)
            {
                Text coordinateText = Instantiate(_image.GetText());
                // The copy is activated so it shows even when the template object is inactive.
                coordinateText.gameObject.SetActive(true);
                coordinateText.text = StringUtils.FormatInt(i);

                coordinateText.transform.SetParent(parent, false);
                Vector2 anchored = (direction == CoordianateDirection.HORIZONTAL) ? new Vector2(0, i) : new Vector2(i, 0);
                coordinateText.rectTransform.anchoredPosition = anchored;
            }
        }
    }
}
