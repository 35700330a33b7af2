/*
 * Tooltip view that hides its resources, health and spells rows on Awake and shows each row only
 * when its setter is called. A row the presenter never fills stays hidden, and only the title
 * label has no holder to toggle.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
    public class BattleEndLossRecoveryTooltipContent : MonoBehaviour, IBattleEndLossRecoveryTooltipContent
    {
        [SerializeField] private Text _titleLabel;

        [SerializeField] private GameObject _resourcesHolder;
        [SerializeField] private Text _resourcesLabel;

        [SerializeField] private GameObject _healthHolder;
        [SerializeField] private Text _healthLabel;

        [SerializeField] private GameObject _spellsHolder;
        [SerializeField] private Text _spellsText;

        /// <summary>
        /// The setters need to run after Awake, because a row set earlier would be hidden again
        /// here.
        /// </summary>
        protected void Awake()
        {
            _resourcesHolder.SetActive(false);
            _healthHolder.SetActive(false);
            _spellsHolder.SetActive(false);
        }

        public void SetTitle(string text)
        {
            _titleLabel.text = text;
        }

        public void SetResources(string text)
        {
            _resourcesHolder.SetActive(true);
            _resourcesLabel.text = text;
        }

        public void SetHealth(string text)
        {
            _healthHolder.SetActive(true);
            _healthLabel.text = text;
        }

        public void SetSpells(string text)
        {
            _spellsHolder.SetActive(true);
            _spellsText.text = text;
        }
    }
}
