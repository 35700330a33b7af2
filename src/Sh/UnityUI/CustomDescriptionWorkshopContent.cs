/*
 * Fills a workshop panel with the localized description and sets up each serialized rarity slot,
 * locking those whose rarity has no element in the first element group of the active craft rules.
 * Each locked slot gets a localized warning cached by rarity. Clicking a slot shows its warning in
 * a tooltip above it; clicks on slots with no cached warning do nothing.
 */
using System.Collections.Generic;
using Sh.Rooms;
using Sh.Settings;
using static Sh.Settings.CraftRules.Types;
using Sh.UnityUI.Craft;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class CustomDescriptionWorkshopContent : MonoBehaviour
    {
        [SerializeField] private List<CraftDialog.RarityToSelectCraftElement> _craftElements;
        [SerializeField] private Text _description;

        private Dictionary<Rarity, CraftElementAndWarningText> _warningTooltipsCache = new Dictionary<Rarity, CraftElementAndWarningText>();

        public void Init(WorkshopRoomStateHolder workshop)
        {
            _description.text = Localization.Get(workshop.ActiveCraftRules.WorkshopDescription);
        
            var room = workshop.GetComponent<RoomBase>();
            
            // Only the first element group is checked, so the rules must hold at least one group.
            var element = workshop.ActiveCraftRules.ElementGroupsList[0];

            foreach (var craftElement in _craftElements)
            {
                craftElement.Slot.Init(craftElement.Rarity, true, OnClickCraftElement);

                var ce = element.ElementsList.FirstOrDefault(candidate => candidate.Rarity == craftElement.Rarity);
                if (ce == null)
                {
                    craftElement.Slot.SetLocked(true);
                    
                    var m = new CraftElementAndWarningText();
                    m.CraftElement = craftElement.Slot;
                    m.LocalizedWarningText = DataHelper.Craft.GetLocalizedActualWorkshopGrade(room.Room.Id, workshop.ActiveCraftRules, craftElement.Rarity);
                    // Dictionary.Add throws if the rarity is already cached, as when two slots
                    // share a rarity or Init runs again on the same instance.
                    _warningTooltipsCache.Add(craftElement.Rarity, m);
                }
            }
        }
        
        private void OnClickCraftElement(Rarity rarity)
        {
            if (!_warningTooltipsCache.ContainsKey(rarity))
                return;
            var m = _warningTooltipsCache[rarity];
	        
            // The tooltip is placed at the slot's world position, inside the nearest parent
            // GuiBase.
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), m.CraftElement.transform.position);
            tooltip.Init(m.LocalizedWarningText, SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);   
        }
        
        private struct CraftElementAndWarningText
        {
            public SelectCraftElement CraftElement;
            public string LocalizedWarningText;
        }
    }
}
