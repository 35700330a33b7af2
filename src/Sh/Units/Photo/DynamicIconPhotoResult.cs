/*
 * Photo result that shows a named dynamic icon: ApplyTo hands the image to an icon applier built
 * from that name, and Release does nothing.
 */
using Sh.UI.Helpers;
using UnityEngine.UI;

namespace Sh.Units.Photo
{
    public class DynamicIconPhotoResult : IUnitPhotoResult
    {
        private readonly DynamicIconRawImageIconApplier _iconApplier;

        public DynamicIconPhotoResult(string iconName)
        {
            _iconApplier = new DynamicIconRawImageIconApplier(iconName);
        }

        public void ApplyTo(RawImage image)
        {
            _iconApplier.Apply(image);
        }

        public void Release() { }
    }
}
