/*
 * Purchase preview of a present that exposes its Unity RectTransform and its present data, and
 * accepts a click handler.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Sh
{
    public interface IPresentPurchasePreview
    {
        RectTransform rectTransform { get; }

        IPresentData Data { get; }

        void SetClickHandler(UnityAction clickHandler);
    }
}
