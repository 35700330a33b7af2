/*
 * Lets the player view the craft pieces in storage that carry an additional ability, and apply or
 * remove one. Init fills the carousel with the eligible pieces, sizes the background for the empty
 * or filled state, and preselects the piece already applied. Two references drive the panel: the
 * applied piece, which is reported to the caller, and the viewed piece, which is set by carousel
 * clicks. Refresh compares the two to choose between the Add and Remove buttons. Adding reports
 * the piece and closes the dialog; removing reports null and keeps the dialog open.
 */
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    public class SelectAdditionalCraftPieceDialog : BaseDialog
    {
        public delegate void OnAdditionalCraftPieceChanged(StoredCraftPiece storedCraftPiece);

        [SerializeField] private RectTransform _backgroundRect;
        [SerializeField] private RectTransform _emptyContainerRect;
        [SerializeField] private Text _emptySelectionDescription;
        [SerializeField] private RectTransform _activeSelectionRect;
        [SerializeField] private AdditionalCraftPieceCarouselItem _selectedSlot;
        [SerializeField] private Text _selectedCraftPieceName;
        [SerializeField] private AbilityDescription _selectedCraftPieceAbilityDescription;
        [SerializeField] private RectTransform _addRect;
        [SerializeField] private RectTransform _removeRect;
        [SerializeField] private SelectAdditionalCraftPieceCarousel _carousel;

        /// <summary>
        /// The piece currently applied, as reported through the callback; null when none is
        /// applied.
        /// </summary>
        private StoredCraftPiece _activeCraftPiece;
        /// <summary>
        /// The piece last clicked in the carousel; Refresh shows nothing selected while it is null.
        /// </summary>
        private StoredCraftPiece _currentCraftPiece;
        /// <summary>
        /// Its checked state follows the viewed piece, while the marked state, set in Init and
        /// cleared on removal, tracks the applied piece.
        /// </summary>
        private AdditionalCraftPieceCarouselItem _lastSelectedSlot;
        private OnAdditionalCraftPieceChanged _onAdditionalCraftPieceChanged;

        public delegate void OnAdditionalCraftPieceClickedDelegate(AdditionalCraftPieceCarouselItem carouselItem);

        public void Init(StoredCraftPiece currentCraftPiece, OnAdditionalCraftPieceChanged onAdditionalCraftPieceChanged)
        {
            _activeCraftPiece = currentCraftPiece;
            _onAdditionalCraftPieceChanged = onAdditionalCraftPieceChanged;

            // Keeps craft pieces that have an additional ability id, then drops, with a warning,
            // those whose ability has no description, so Refresh always has text to show.
            var allowedItems = Game.Instance.Location.Storage.GetByItemType(ItemEntry.Types.Type.CRAFT_PIECE_ITEM)
                .Cast<StoredCraftPiece>()
                .Where(it => it.Description.HasAdditionalAbilityId);

            var resAllowedItems = allowedItems
                .OfType<StoredCraftPiece>()
                .Where(storedCraftPiece =>
                {
                    if (!AbilityDescription.AbilityHasDescription(DataHelper.AbilityData.GetAbilityById(storedCraftPiece.Description.AdditionalAbilityId)))
                    {
                        Sh.Utils.Log.Logger.WarningFormat("skip craft piece id {0} with empty ability description id {1}",
                            storedCraftPiece.Description.Id,
                            storedCraftPiece.Description.AdditionalAbilityId);
                        return false;
                    }
                    return true;
                })
                .ToList();

            _carousel.Init(resAllowedItems, OnElementClicked);

            // With no items the background's bottom offset is 25 and the empty notice is shown;
            // with items the offset is 310.
            if (resAllowedItems.Count == 0)
            {
                _backgroundRect.offsetMin = new Vector2(25, 25);
                _emptyContainerRect.gameObject.SetActive(true);
            }
            else
            {
                _backgroundRect.offsetMin = new Vector2(25, 310);
                _emptyContainerRect.gameObject.SetActive(false);
            }

            // Matches by item id rather than by reference. If nothing matches, no element is
            // clicked and Refresh does not run from Init.
            if (currentCraftPiece != null)
            {
                var currentElement = _carousel.GetItems().FirstOrDefault(element => element.Data.GetItemId() == currentCraftPiece.GetItemId());
                if (currentElement != null)
                {
                    OnElementClicked(currentElement);
                    currentElement.SetMarked(true);
                }
            }
        }

        private void Refresh()
        {
            if (_currentCraftPiece == null)
            {
                _emptySelectionDescription.gameObject.SetActive(true);
                _activeSelectionRect.gameObject.SetActive(false);
            }
            else
            {
                _emptySelectionDescription.gameObject.SetActive(false);
                _activeSelectionRect.gameObject.SetActive(true);

                // Add shows when nothing is applied or the viewed piece is a different item;
                // Remove shows only when the viewed piece is the applied item.
                _addRect.gameObject.SetActive(_activeCraftPiece == null || _activeCraftPiece.GetItemId() != _currentCraftPiece.GetItemId());
                _removeRect.gameObject.SetActive(_activeCraftPiece != null && _activeCraftPiece.GetItemId() == _currentCraftPiece.GetItemId());
                _selectedCraftPieceName.text = Localization.Get(_currentCraftPiece.GetName());

                _selectedCraftPieceAbilityDescription.InitWithAbility(DataHelper.AbilityData.GetAbilityById(_currentCraftPiece.Description.AdditionalAbilityId));
            }
        }

        public void OnAddCraftPieceClicked()
        {
            if (_onAdditionalCraftPieceChanged == null || _currentCraftPiece == null)
                return;

            _activeCraftPiece = _currentCraftPiece;
            _onAdditionalCraftPieceChanged(_activeCraftPiece);
            Hide();
        }

        /// <summary>
        /// Reports null to the caller but keeps the dialog open; Refresh then shows Add for the
        /// same viewed piece.
        /// </summary>
        public void OnRemoveCraftPieceClicked()
        {
            if (_onAdditionalCraftPieceChanged == null || _currentCraftPiece == null || _activeCraftPiece == null)
                return;

            _activeCraftPiece = null;
            _onAdditionalCraftPieceChanged(_activeCraftPiece);
            
            Refresh();

            if (_lastSelectedSlot != null)
            {
                _lastSelectedSlot.SetMarked(false);
            }
        }

        /// <summary>
        /// Moves the check from the previous slot to this one, shows the piece in the selected slot
        /// and refreshes the panel. Init also calls this to preselect the applied piece.
        /// </summary>
        public void OnElementClicked(AdditionalCraftPieceCarouselItem carouselItem)
        {
            if (_lastSelectedSlot != null)
            {
                _lastSelectedSlot.SetChecked(false);
            }

            _lastSelectedSlot = carouselItem;
            _lastSelectedSlot.SetChecked(true);

            _currentCraftPiece = carouselItem.Data;
            _selectedSlot.Clear();
            _selectedSlot.Init(carouselItem.Data);

            Refresh();
        }
    }
}
