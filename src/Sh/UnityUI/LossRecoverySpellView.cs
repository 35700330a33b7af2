/*
 * Shows one recovered spell as an icon from the shared icon set plus its count.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class LossRecoverySpellView : MonoBehaviour
    {
        [SerializeField]
        private Image _spellImage;
        [SerializeField]
        private GameObject _counterFrame;
        [SerializeField]
        private Text _countLabel;

        public void SetSpell(string icon, int count)
        {
            // The counter frame appears only for counts above one, so a single spell shows just
            // its icon.
            _counterFrame.SetActive(count > 1);
            _countLabel.text = StringUtils.FormatInt(count);
            _spellImage.sprite = Main.Instance.ResourcesManager.Icons.Get(icon);
        }
    }
}
