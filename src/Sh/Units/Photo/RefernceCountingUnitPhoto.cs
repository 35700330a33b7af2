/*
 * Wraps a photo result with a holder count. Each holder calls IncreaseReferenceCount and later
 * Release, and once the count reaches zero or below, the supplied callback runs. Dispose then
 * releases the wrapped photo.
 */
using System;
using UnityEngine.UI;

namespace Sh.Units.Photo
{
    public class RefernceCountingUnitPhoto : IUnitPhotoResult
    {
        private IUnitPhotoResult _photoFromPhotographer;
        private int _referenceCount;
        private readonly Action _onNoReferencesLeft;

        public RefernceCountingUnitPhoto(IUnitPhotoResult photoFromPhotographer, Action onNoReferencesLeft)
        {
            _photoFromPhotographer = photoFromPhotographer;
            _onNoReferencesLeft = onNoReferencesLeft;
        }

        public void ApplyTo(RawImage image)
        {
            _photoFromPhotographer.ApplyTo(image);
        }

        public void Release()
        {
            // The count starts at zero, so a Release with no prior increase drops it to -1 and
            // still fires the callback; after two increases, only the second Release fires it.
            --_referenceCount;
            if (!HasReferences())
            {
                _onNoReferencesLeft();
            }
        }

        public void IncreaseReferenceCount()
        {
            ++_referenceCount;
        }

        public bool HasReferences()
        {
            return _referenceCount > 0;
        }

        public void Dispose()
        {
            _photoFromPhotographer.Release();
            _photoFromPhotographer = null;
        }

        public int GetReferenceCount()
        {
            return _referenceCount;
        }
    }
}
