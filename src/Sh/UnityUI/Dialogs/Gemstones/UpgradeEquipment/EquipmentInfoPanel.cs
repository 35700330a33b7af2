using System.Collections.Generic;
using Sh.UnityUI.Dialogs.Gemstones.UpgradeGemstones;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones.UpgradeEquipment
{
    /// <summary>
    /// The chosen item with what its gemstones give: one stat row for each gemstone already set
    /// in it, and one for each gemstone about to be set.
    /// </summary>
    public class EquipmentInfoPanel : MonoBehaviour
    {
        [SerializeField]
        private Text _name;

        [SerializeField]
        private RectTransform _statsContainer;

        [SerializeField]
        private GemstoneStatValue _statPrefab;

        [SerializeField]
        private GameObject _newGemstonesHeader;

        public void Init(EquipmentData equipment, List<GemstoneData> inEquipment, List<GemstoneData> notInEquipment)
        {
            _name.text = equipment.Equipment.GetName();
            _name.color = Utils.RarityColors.TextOnDarkBg[equipment.Equipment.GetRarity()];

            foreach (Transform child in _statsContainer)
            {
                Destroy(child.gameObject);
            }

            AddStats(inEquipment);
            _newGemstonesHeader.SetActive(notInEquipment.Count > 0);
            AddStats(notInEquipment);
        }

        private void AddStats(List<GemstoneData> gemstones)
        {
            foreach (var gemstone in gemstones)
            {
                var row = Instantiate(_statPrefab, _statsContainer, false);
                row.UpdateView(gemstone.Gemstone);
            }
        }
    }
}
