/*
 * Fills one premium-feature row: the description text is looked up in Localization by the
 * feature's id, and the icon sprite comes from the shared icon set.
 */
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Premium
{
    public class PremiumFeatureDescriptionContent : MonoBehaviour
    {
        [SerializeField] private Image _icon;
        [SerializeField] private Text _description;

        public void Init(PremiumFeatureDescription description)
        {
            _description.text = Localization.Get(description.FeatureLid);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(description.FeatureIcon);
        }
    }
}
