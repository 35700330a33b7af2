/*
 * A tooltip view with two sections, resources and craft pieces, each made of a title, an icon and
 * a description that callers set. The setters only write to the serialized Unity UI fields, which
 * must be assigned in the prefab, and they keep no state of their own.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    /// <summary>
    /// Tells where the resources and the craft pieces of a craft come from.
    /// </summary>
    public class CraftRequiredResourcesTooltip : BaseTooltip, ICraftRequiredResourcesTooltip
    {
        [SerializeField]
        private Text _resourcesTitle;

        [SerializeField]
        private Image _resourcesIcon;

        [SerializeField]
        private Text _resourcesDescription;

        [SerializeField]
        private Text _craftPiecesTitle;

        [SerializeField]
        private Image _craftPiecesIcon;

        [SerializeField]
        private Text _craftPiecesDescription;

        /// <summary>
        /// The title and icon are set together; a null icon leaves the image with no sprite.
        /// </summary>
        public void SetResourcesTitle(string title, Sprite icon)
        {
            _resourcesTitle.text = title;
            _resourcesIcon.sprite = icon;
        }

        public void SetResourcesDescription(string text)
        {
            _resourcesDescription.text = text;
        }

        public void SetCraftPiecesTitle(string title, Sprite icon)
        {
            _craftPiecesTitle.text = title;
            _craftPiecesIcon.sprite = icon;
        }

        public void SetCraftPiecesDescription(string text)
        {
            _craftPiecesDescription.text = text;
        }
    }
}
