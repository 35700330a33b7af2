/*
 * Draws one row of the unit parameters tooltip: an icon looked up by sprite name, and a rich text
 * label with the localized parameter name followed by its localized description. The owning
 * tooltip turns the separator on or off, so the final row can drop it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class UnitParameterTooltipSlot : MonoBehaviour
    {
        [SerializeField] private SpriteStorage _parameterSpriteStorage;
        [SerializeField] private Image         _parameterImage;
        [SerializeField] private Text          _descriptionLabel;
        [SerializeField] private GameObject    _separator;

        public void Init(string parameterSpriteName, string parameterNameLid)
        {
            _parameterImage.sprite = _parameterSpriteStorage.GetSprite(parameterSpriteName);
            // The description key is the name key plus ".Description", so the key "LID.Dodge" also
            // needs "LID.Dodge.Description".
            _descriptionLabel.text = string.Format("<color=#434344FF><size=36>{0} - </size></color><color=#33767CFF><size=33>{1}</size></color>", 
                Localization.Get(parameterNameLid), Localization.Get(parameterNameLid + ".Description"));
        }

        public void SetSeparatorVisible(bool visible)
        {
            _separator.SetActive(visible);
        }
    }
}
