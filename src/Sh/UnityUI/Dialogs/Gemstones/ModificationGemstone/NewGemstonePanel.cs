using System;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones.ModificationGemstone
{
    /// <summary>
    /// The gemstone that the modification gives: one of the next rarity in place of the chosen
    /// one, and the button that inserts it.
    /// </summary>
    public class NewGemstonePanel : MonoBehaviour
    {
        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Text _name;

        [SerializeField]
        private Button _insertButton;

        public event Action OnInsertButtonClick;

        private void Awake()
        {
            _insertButton.onClick.AddListener(() =>
            {
                if (OnInsertButtonClick != null)
                {
                    OnInsertButtonClick();
                }
            });
        }

        public void Init(GemstoneData source, Gemstone nextRarity)
        {
            var gemstone = nextRarity ?? source.Gemstone.Description;
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(gemstone.Icon);
            _name.text = Localization.Get(gemstone.Name);
            _name.color = Utils.RarityColors.TextOnDarkBg[gemstone.Rarity];
        }
    }
}
