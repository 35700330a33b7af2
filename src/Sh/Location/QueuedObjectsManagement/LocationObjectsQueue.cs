/*
 * Keeps queued-object providers sorted by placement priority and lays out the visible ones one
 * after another. Each registration, unregistration or provider change re-sorts the list and gives
 * each visible provider the total shift of the visible providers before it. It then raises
 * ProvidersChanged. Navigation picks the active navigation provider that sorts first by bubble
 * priority, or null when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sh.Location.QueuedObjectsManagement
{
	public class LocationObjectsQueue : ILocationObjectsQueue
	{
		public LocationObjectsQueue()
		{
			_providers = new List<IQueuedObjectsProvider>();
		}

		public void Dispose()
		{
			foreach (var objectsProvider in _providers) {
				if (objectsProvider != null) {
					objectsProvider.ProviderChanged -= RefreshPositions;
				}
			}
			_providers.Clear();
		}

		public void RegisterProvider(IQueuedObjectsProvider provider)
		{
			_providers.Add(provider);
			provider.ProviderChanged += RefreshPositions;
			RefreshPositions();
		}

		public void UnregisterProvider(IQueuedObjectsProvider provider)
		{
			if (_providers.Contains(provider)) {
				provider.ProviderChanged -= RefreshPositions;
				_providers.Remove(provider);
				RefreshPositions();
			}
		}
		
		public IQueuedObjectNavigationProvider GetNavigationProvider()
		{
			var providers = _providers.Select(provider => provider.GetNavigationProvider()).Where(provider => provider != null && provider.IsActive()).ToList();
			// Navigation candidates are ordered by bubble priority, not by the placement priority
			// used in RefreshPositions.
			providers.Sort((a, b) => QueuedObjectsProviderPriority.Sort(a.GetBubblePriority(), b.GetBubblePriority(), a, b));
			return providers.FirstOrDefault();
		}

		public void RefreshPositions()
		{
			_providers.Sort((a, b) => QueuedObjectsProviderPriority.Sort(a.GetPriority(), b.GetPriority(), a, b));
			var shift = Vector3.zero;
			foreach (var provider in _providers) {
				if (!provider.Visible()) {
					continue;
				}
				provider.SetShift(shift);
				// Shifts accumulate: with visible shifts s1 and s2, the third visible provider
				// receives s1+s2. Hidden providers add nothing and are not given a new shift.
				shift += provider.GetShift();
			}
			if (ProvidersChanged != null) {
				ProvidersChanged();
			}
		}

		public static readonly Vector3 HeadPosition = new Vector3(-7.5f, 0.22f, 1f);
			
		public event Action ProvidersChanged;

		private readonly List<IQueuedObjectsProvider> _providers;
	}
}
