using System.Linq;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Collections.DefaultPage
{
    /// <summary>
    /// The page the dialog opens on the first time: every card of the set, group after group, with
    /// the count the player holds; a card opens its info dialog.
    /// </summary>
    public class CollectionDialogPageDefault : CollectionDialogPageBase
    {
        [SerializeField] private RectTransform _cardsContainer;
        [SerializeField] private CollectionCardSlot _cardPrefab;

        /// <summary>
        /// The slots follow the cards' counts and new marks themselves.
        /// </summary>
        protected override void OnInit()
        {
            foreach (var card in Manager.Data.GetCollectionGroups().SelectMany(group => group.GetCollections()).SelectMany(collection => collection.GetCards()))
            {
                var slot = Instantiate(_cardPrefab, _cardsContainer, false);
                slot.InitWithManager(Manager, card);
            }
        }
    }
}
