/*
 * Implements the loss recovery notification view. Setters fill the title, description and OK
 * button. AddResource and AddSpell each instantiate one prefab child under their holder. Start
 * then sets the layout from how many children were added.
 */
using Sh.Settings;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class LossRecoveryNotificationDialog : BaseDialog, ILossRecoveryNotificationView
    {
        [SerializeField]
        private Text _titleLabel;
        [SerializeField]
        private Text _descriptionLabel;
        [SerializeField]
        private PriceView _priceViewPrefab;
        [SerializeField]
        private RectTransform _priceViewHolder;
        [SerializeField]
        private LossRecoverySpellView _spellViewPrefab;
        [SerializeField]
        private RectTransform _spellsHolder;
        [SerializeField]
        private ScrollRect _spellsScroll;
        [SerializeField]
        private Button _okButton;
        [SerializeField]
        private Text _okLabel;

        private const int MaxSpellsCountWithoutScroll = 6;

        /// <summary>
        /// Start reads the holders' child counts, so AddResource and AddSpell must run before it;
        /// an empty price holder or spell list is hidden.
        /// </summary>
        protected void Start()
        {
            _priceViewHolder.gameObject.SetActive(_priceViewHolder.childCount > 0);

            _spellsScroll.gameObject.SetActive(_spellsHolder.childCount > 0);
            // Scrolling turns on only past six spells: seven enables it, six leaves it off. The
            // position starts at the left edge.
            _spellsScroll.enabled = _spellsHolder.childCount > MaxSpellsCountWithoutScroll;
            _spellsScroll.horizontalNormalizedPosition = 0f;
        }
        public void SetTitle(string text)
        {
            _titleLabel.text = text;
        }

        public void SetDescription(string text)
        {
            _descriptionLabel.text = text;
        }

        public void SetOkButton(string text, Action buttonHandler)
        {
            _okLabel.text = text;
            // Clearing listeners first makes a repeated call replace the handler rather than add a
            // second one.
            _okButton.onClick.RemoveAllListeners();
            _okButton.onClick.AddListener(() => { buttonHandler(); });
        }

        public void AddResource(ResourceType resource, int value)
        {
            PriceView price = Instantiate(_priceViewPrefab, _priceViewHolder, false);
            price.InitWithoutHacks(resource, value);
        }

        public void AddSpell(string icon, int count)
        {
            LossRecoverySpellView spell = Instantiate(_spellViewPrefab, _spellsHolder, false);
            spell.SetSpell(icon, count);
        }

        public void Close()
        {
            Hide();
        }
    }
}
