/*
 * Shows a required school level on the map and dims it until the level before it is reached.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog
{
    public class HeroConstellationsMapSchoolLevelDelimiter : MonoBehaviour
    {
        [SerializeField] private UnityEngine.UI.Text _requiredLevel;

        [SerializeField] private Image _image;

        public void Reinit(bool showLevel, int requiredLevel, bool isHighlighted)
        {
            // When not highlighted, the label is desaturated, kept at about 73% opacity, and the
            // image switches to the disabled style.
            const float inactiveAlpha = 0.734f;
            if (showLevel)
            {
                _requiredLevel.text = StringUtils.FormatInt(requiredLevel);
                this._requiredLevel.gameObject.SetActive(true);
            }
            else
            {
                // Future levels hide the number but still show the image.
                this._requiredLevel.gameObject.SetActive(false);
            }

            Desaturation.SetEnabled(this._requiredLevel.gameObject, !isHighlighted);

            HeroGuiHelper.ApplyIconType(_image,
                isHighlighted ? HeroGuiHelper.IconType.Default : HeroGuiHelper.IconType.Disabled);
            this._requiredLevel.color = new Color(1, 1, 1, isHighlighted ? 1 : inactiveAlpha);
        }
    }
}
