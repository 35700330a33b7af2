/*
 * Declares an enumerable store of StoredItem values. It loads from a location, adds items, removes
 * a count at an index and tests two items for stacking.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh.Storage
{
	public interface IItemStorage : IEnumerable<StoredItem>
	{
		void Load(ServerInteraction.Location location);

		StoredItem Add(StoredItem item);

		bool Remove(StoredItemIndex index, int count);

		bool IsStackable(StoredItem lhs, StoredItem rhs);
	}
}
