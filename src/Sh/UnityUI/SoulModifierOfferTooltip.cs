/*
 * Tooltip describing a soul modifier offer: the value is wrapped in a rich-text colour tag and
 * passed as the argument of the localized description.
 */
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class SoulModifierOfferTooltip : BaseTooltip
    {
        [SerializeField] private Text _descriptionLabel;
    
        public void Init(float modifier)
        {
            _descriptionLabel.text = Localization.Get(
                "LID.Portal.Soul.Modifier.Description", string.Format(
                    "<color=#FE462EFF>{0}</color>",
                    modifier));
        }
    }
}
