/*
 * Declares entry points into collections: the festival content provider, a set manager by set id,
 * a harvested count across given group ids, and hiding the new-card display.
 */
using Sh.Festivals;

namespace Sh.Collections
{
    public interface ICollectionsManager
    {
        IFestivalContentProvider GetFestivalContentProvider();

        ICollectionSetManager GetCollectionSet(int setId);

        int GetHarvestedCollectionsCountInGroups(System.Collections.ObjectModel.ReadOnlyCollection<int> groupIds);

        void HideNewCardsDisplay();
    }
}
