/*
 * Drives the crafting screen's widgets through setter methods: the ribbon, the title, the rarity
 * selection slots, the large active-element view, the navigation and action buttons, and the
 * throbber. Callers use it in steps: Select sets up every small slot, then SetSelectedCraftElement
 * checks one rarity and copies that slot into the large view. SetCompleteCraftState(true) hides
 * the selection widgets and clears the result texts. SetCompleteSuccessCraftState then shows the
 * ribbon again and fills in the crafted item's name, an optional stat and the item view. Setters
 * named Visible switch objects on and off with SetActive, while setters named Active grey buttons
 * out with desaturation instead.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using static Sh.Settings.CraftRules.Types;
using Sh.Storage;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    public class CraftElementFrame : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _ribbon;
        
        [SerializeField]
        private Text _titleLabel;

        /// <summary>
        /// Each entry pairs a rarity with its small selection slot. Slots are set up and checked in
        /// list order, and a rarity listed twice gets two slots that behave the same.
        /// </summary>
        [SerializeField]
        private List<RarityToSelectCraftElement> _craftElementViews;

        [SerializeField]
        private Text _selectedCraftElementDescription;
        
        [SerializeField]
        private Text _craftFailDescription;
        
        [SerializeField]
        private Text _craftSuccessEquipmentName;

        [SerializeField]
        private GameObject _craftSuccessStatHolder;
        
        [SerializeField]
        private Text _craftSuccessStat;

        [SerializeField]
        private SelectCraftElementBig _activeCraftElement;

        [SerializeField]
        private Button _startCraftButton;

        [SerializeField]
        private Button _forceCraftButton;

        [SerializeField]
        private PriceView _forceCraftPriceView;
        
        [SerializeField]
        private Button _completeCraftButton;

        [SerializeField]
        private Button _previousElementButton;

        [SerializeField]
        private Button _nextElementButton;

        [SerializeField]
        private Button _backButton;

        [SerializeField]
        private Button _claimRewardButton;

        [SerializeField]
        private GameObject _throbber;

        [SerializeField]
        private List<GameObject> _objectsToHideInCompleteCraft;
        
        /// <summary>
        /// Serializable so the Unity inspector can edit each rarity-to-slot pair as a list entry.
        /// </summary>
        [Serializable]
        public struct RarityToSelectCraftElement
        {
            public Rarity Rarity;
            public SelectCraftElement Slot;
        }

        public void SetRibbonVisible(bool visible)
        {
            _ribbon.gameObject.SetActive(visible);
        }

        public void SetTitle(string text)
        {
            _titleLabel.text = text;
        }

        public void Select(CraftElement craftElement, bool hasActiveCraftElement, SelectCraftElement.OnClickDelegate onSelected)
        {
            foreach (var craftElementView in _craftElementViews)
            {
                // With no active element every slot is available, and craftElement is not read at
                // all, so it may be null then. Otherwise only the slot matching the active rarity
                // is available; for example, an active Rare element leaves only the Rare slot
                // available.
                var available = !hasActiveCraftElement || craftElementView.Rarity == craftElement.Rarity;
                craftElementView.Slot.Init(craftElementView.Rarity, available, onSelected, SelectCraftElement.SmallFlashScale);
            }
        }

        public void SetActiveCraftElement(CraftElementGroup group, CraftElement element)
        {
            _activeCraftElement.Init(group, element);
        }

        public void SetPreviousButtonVisible(bool visible)
        {
            _previousElementButton.gameObject.SetActive(visible);
        }

        public void SetNextButtonVisible(bool visible)
        {
            _nextElementButton.gameObject.SetActive(visible);
        }

        public void SetBackButtonActive(bool active)
        {
            // Only changes the look. Unlike the start button below, the back button's interactable
            // flag is left unchanged.
            Desaturation.SetDesaturated(_backButton.gameObject, !active);
        }

        public void SetStartCraftButtonActive(bool active)
        {
            Desaturation.SetDesaturated(_startCraftButton.gameObject, !active);
            // Also blocks clicks, so a greyed-out start button cannot be pressed.
            _startCraftButton.interactable = active;
        }

        public void SetStartCraftButtonVisible(bool visible)
        {
            _startCraftButton.gameObject.SetActive(visible);
        }

        public void SetForceCraftButtonVisible(bool visible)
        {
            _forceCraftButton.gameObject.SetActive(visible);
        }

        public void SetForceCraftPrice(ResourceType resourceType, int resourceValue)
        {
            _forceCraftPriceView.Init(resourceType, resourceValue, false, true, true);
        }

        public void SetCompleteCraftButtonVisible(bool visible)
        {
            _completeCraftButton.gameObject.SetActive(visible);
        }

        public void SetClaimRewardButtonVisible(bool visible)
        {
            _claimRewardButton.gameObject.SetActive(visible);
        }

        public void SetThrobberVisible(bool visible)
        {
            _throbber.SetActive(visible);
        }

        /// <summary>
        /// Passing false shows the ribbon, slots and description again but leaves previous/next as
        /// the caller last set them. Either value hides the success stat, the equipment name and
        /// the failure text.
        /// </summary>
        public void SetCompleteCraftState(bool completeCraft)
        {
            _ribbon.gameObject.SetActive(!completeCraft);
            foreach (var item in _craftElementViews)
            {
                item.Slot.gameObject.SetActive(!completeCraft);
            }
            if (completeCraft)
            {
                _previousElementButton.gameObject.SetActive(false);
                _nextElementButton.gameObject.SetActive(false);
            } 
            _selectedCraftElementDescription.gameObject.SetActive(!completeCraft);
            _craftSuccessStatHolder.SetActive(false);
            _craftSuccessEquipmentName.gameObject.SetActive(false);
            _craftFailDescription.gameObject.SetActive(false);
        }

        /// <summary>
        /// Meant to follow SetCompleteCraftState(true), which hid the stat holder. The holder is
        /// shown only when a restriction is given, so with null it stays hidden. The title set here
        /// replaces any text from SetTitle.
        /// </summary>
        public void SetCompleteSuccessCraftState(StoredItem storedItem, UnitStatRestriction restriction)
        {
            _ribbon.gameObject.SetActive(true);
            _titleLabel.text = Localization.Get("LID.Craft.ClaimReward.Title");
            _craftFailDescription.gameObject.SetActive(false);
            _craftSuccessEquipmentName.gameObject.SetActive(true);
            _craftSuccessEquipmentName.text = storedItem.GetName();
            if (restriction != null)
            {
                _craftSuccessStatHolder.SetActive(true);
                _craftSuccessStat.text = StringUtils.FormatInt(restriction.RequiredValue);
            }
            // The large view now shows the crafted item instead of the craft element.
            _activeCraftElement.Init(storedItem);
        }

        public void SetSelectedCraftElement(Rarity rarity)
        {
            foreach (var item in _craftElementViews)
            {
                // Only the matching rarity is checked and all others are unchecked. If no entry
                // matches, every slot is unchecked and the large view keeps its old content, but
                // the description below still changes to the new rarity.
                item.Slot.SetChecked(item.Rarity == rarity);
                if (item.Rarity == rarity)
                {
                    _activeCraftElement.UpdateView(item.Slot);
                }
            }
            _selectedCraftElementDescription.text = Localization.Get($"LID.Craft.Rarity.{rarity}");
            _selectedCraftElementDescription.color = RarityColors.RewardSlot[rarity];
        }

        public void SetActiveElementAsDisabled(string warningText)
        {
            _activeCraftElement.UpdateDisabledTooltip(warningText);
        }
    }
}
