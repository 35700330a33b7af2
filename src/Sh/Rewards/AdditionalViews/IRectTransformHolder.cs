/*
 * Exposes the RectTransform of a UI view for placement.
 */
using UnityEngine;

namespace Sh.Rewards.AdditionalViews
{
    public interface IRectTransformHolder
    {
        RectTransform GetRectTransform();
    }
}
