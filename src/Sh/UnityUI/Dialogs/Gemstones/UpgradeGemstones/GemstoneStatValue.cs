/*
 * Fills one row of a gemstone stat comparison with the stat icon, the localized stat name followed
 * by a colon, and the current stone's stat value. When a second stone is passed, its value is
 * shown after an arrow. Otherwise the new value and the arrow are hidden, so a reused row drops an
 * earlier comparison.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones.UpgradeGemstones
{
    public class GemstoneStatValue : MonoBehaviour
    {
        [SerializeField] private Image _icon;
        [SerializeField] private Text _statName;
        [SerializeField] private Text _currentValue;
        [SerializeField] private Text _newValue;
        [SerializeField] private GameObject _arrow;

        public void UpdateView(Storage.StoredGemstone currentStone, Storage.StoredGemstone newStone = null)
        {
            _icon.sprite = Main.Instance.SpriteStorages.StatIcons.GetSprite(currentStone.GetStatIcon());
            _statName.text = string.Format("{0}:", Localization.Get(currentStone.GetStatName()));
            _currentValue.text = string.Format("{0}", currentStone.GetStatParametrValue());
            // The null default for newStone selects the single-value layout.
            if (newStone == null)
            {
                _newValue.gameObject.SetActive(false);
                _arrow.SetActive(false);
            }
            else
            {
                _newValue.text = string.Format("{0}", newStone.GetStatParametrValue());
                _newValue.gameObject.SetActive(true);
                _arrow.SetActive(true);
            }
        }
    }
}
