// Stand-in for the Spine runtime (a renderer): ExposedList, the runtime's list with its item array open.
using System.Collections;
using System.Collections.Generic;

namespace Spine
{
	public class ExposedList<T> : IEnumerable<T>
	{
		public T[] Items = new T[4];
		public int Count;

		public void Add(T item)
		{
			if (Count == Items.Length)
				System.Array.Resize(ref Items, Items.Length * 2);
			Items[Count++] = item;
		}

		public IEnumerator<T> GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return Items[i];
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
