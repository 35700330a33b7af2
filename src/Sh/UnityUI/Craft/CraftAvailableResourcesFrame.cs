/*
 * Shows what the player has for crafting: the resource count in the price view, then rebuilds the
 * pieces container with one slot per craft piece, each showing how many pieces the storage holds.
 */
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI.Craft
{
    /// <summary>
    /// What the player has for crafting: the craft resource and every craft piece with the count
    /// the storage holds.
    /// </summary>
    public class CraftAvailableResourcesFrame : MonoBehaviour
    {
        [SerializeField]
        private PriceView _resource;

        [SerializeField]
        private RectTransform _piecesContainer;

        [SerializeField]
        private CraftPieceSlot _craftPiecePrefab;

        public void SetData(ResourceType resourceType, int resourceCount, IList<CraftPiece> craftPieces)
        {
            _resource.Init(resourceType, resourceCount, false);
            // Destroy is deferred to the end of the frame, so the old slots are still children
            // during this pass and the new slots are appended after them.
            foreach (Transform child in _piecesContainer)
            {
                Destroy(child.gameObject);
            }

            foreach (var craftPiece in craftPieces)
            {
                var slot = Instantiate(_craftPiecePrefab);
                // The slot's count is the stored count itself, so the not-enough check is turned
                // off.
                slot.Init(new PiecePack(craftPiece.Id, CraftPieceSlot.GetStoredCount(craftPiece.Id)), false);
                slot.transform.SetParent(_piecesContainer, false);
            }
        }
    }
}
