/*
 * Holds selectables in insertion order and hit-tests screen points against them.
 * GetInScreenPosition returns the first one added whose ContainsPoint matches, or null when none
 * does.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sh
{
	public class SelectablesManager : IEnumerable<ISelectable>
	{
		private readonly List<ISelectable> selectables = new List<ISelectable>();

		public IEnumerator<ISelectable> GetEnumerator()
		{
			return selectables.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public ISelectable GetInScreenPosition(Vector2 screenPosition)
		{
			return selectables.Find(selectable => selectable.ContainsPoint(screenPosition));
		}

		public void Add(ISelectable selectable)
		{
			selectables.Add(selectable);
		}

		public void Remove(ISelectable selectable)
		{
			// If an item was added twice, only its first occurrence is removed.
			selectables.Remove(selectable);
		}
	}
}
