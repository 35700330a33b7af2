/*
 * Holds the tiled image and label Text templates that CoordinateSystemHelper clones to build its
 * grid.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class CoordinatesImage : MonoBehaviour
    {
        [SerializeField] private RawImage _tiledImage;
        [SerializeField] private Text _coordinateText;

        public RawImage GetImage()
        {
            return _tiledImage;
        }

        public Text GetText()
        {
            return _coordinateText;
        }
    }
}
