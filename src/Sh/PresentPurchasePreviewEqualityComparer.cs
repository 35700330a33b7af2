/*
 * Treats two present purchase previews as equal only when both are non-null and share the same
 * rectTransform object, and hashes by that rectTransform to stay consistent.
 */
using System.Collections.Generic;

namespace Sh
{
    public class PresentPurchasePreviewEqualityComparer : IEqualityComparer<IPresentPurchasePreview>
    {
        public PresentPurchasePreviewEqualityComparer()
        {
        }

        public bool Equals(IPresentPurchasePreview x, IPresentPurchasePreview y)
        {
            return y != null && x != null && ReferenceEquals(x.rectTransform, y.rectTransform);
        }

        public int GetHashCode(IPresentPurchasePreview obj)
        {
            return obj.rectTransform.GetHashCode();
        }
    }
}
