using System;
using System.Collections.Generic;
using Sh.Festivals;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.QueuedObjectsManagement
{
    /// <summary>
    /// Lays out providers in a row from HeadPosition; lower priority values stand in front.
    /// </summary>
    public class LocationObjectsQueue : ILocationObjectsQueue, IFestivalContentProvider
    {
        public static readonly Vector3 HeadPosition = new Vector3(-7.5f, 0.22f, 1f);

        private readonly List<IQueuedObjectsProvider> _providers;

        public LocationObjectsQueue()
        {
            _providers = new List<IQueuedObjectsProvider>();
        }

        public void RegisterProvider(IQueuedObjectsProvider provider)
        {
            _providers.Add(provider);
            // Every change to the list recomputes all shifts.
            RefreshPositions();
        }

        public void UnregisterProvider(IQueuedObjectsProvider provider)
        {
            // Unknown providers are ignored and trigger no refresh.
            if (_providers.Contains(provider))
            {
                _providers.Remove(provider);
                RefreshPositions();
            }
        }

        /// <summary>
        /// Returns the first visible provider of that priority in registration order, or null.
        /// </summary>
        public IQueuedObjectsProvider TryGet(Priority type)
        { 
            foreach (IQueuedObjectsProvider provider in _providers)
            {
                if (provider == null || !provider.Visible() || provider.GetPriority() != type) 
                    continue;
                return provider;
            }

            return null;
        }

        public Vector3 GetGuiOffset(Priority type)
        {
            IQueuedObjectsProvider forType = TryGet(type);
            if (forType == null) 
                return Vector3.zero;

            Vector3 offset = Vector3.zero;

            foreach (IQueuedObjectsProvider provider in _providers)
            {
                // Adds the shifts of visible providers ahead of it, e.g. one merchant in front
                // adds (-4,0).
                if (provider.Visible() && provider.GetPriority() < forType.GetPriority())
                {
                    offset += provider.GetShift();
                }
            }

            return offset + forType.GetGuiOffset();
        }

        /// <summary>
        /// Each provider's shift is the sum of shifts of visible providers with a lower priority;
        /// equal priorities do not shift each other.
        /// </summary>
        private void RefreshPositions()
        {
            foreach (IQueuedObjectsProvider provider in _providers)
            {
                Vector3 shift = Vector3.zero;
                foreach (IQueuedObjectsProvider providerInFront in _providers)
                {
                    if (!providerInFront.Visible())
                        continue;
                    if (provider.GetPriority() > providerInFront.GetPriority())
                    {
                        shift += providerInFront.GetShift();
                    }
                }

                provider.SetShift(shift);
            }
        }

        public Action OnProviderVisibiltyChanged
        {
            get { return ProviderVisibilityChanged; }
        }

        private void ProviderVisibilityChanged()
        {
            RefreshPositions();
        }

        public void StartFestivalContent(FestivalContent festivalContent, int startTime, int endTime)
        {
            FestivalContentObjectOnLocation festivalObject = FestivalContentObjectOnLocation.Create(festivalContent);
            RegisterProvider(festivalObject);
        }

        public void EndFestivalContent(FestivalContent festivalContent)
        {
            if (!Game.IsOurNormalLocation())
            {
                Logger.Warning("LocationObjectsQueue.EndFestivalContent no location");
                return;
            }

            // Collected first because UnregisterProvider changes the list being iterated.
            List<FestivalContentObjectOnLocation> providersToRemoved = new List<FestivalContentObjectOnLocation>();
            foreach (IQueuedObjectsProvider provider in _providers)
            {
                // Removes every festival object, not only the one for the given content.
                if (provider is FestivalContentObjectOnLocation)
                {
                    providersToRemoved.Add(provider as FestivalContentObjectOnLocation);
                }
            }

            foreach (FestivalContentObjectOnLocation providerToRemove in providersToRemoved)
            {
                UnregisterProvider(providerToRemove);
                providerToRemove.DisposeOnFestivalFinished();
            }
        }

        public void UpdateGameTime()
        {
        }
    }
}
