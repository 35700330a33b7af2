/*
 * Contract for a tooltip body: either plain text, or custom content made from a MonoBehaviour
 * prefab and returned with its own type.
 */
using UnityEngine;

namespace Sh.UnityUI
{
    public interface ISimpleTooltipContent
    {
        void SetText(string text);

        TContent SetCustomContent<TContent>(TContent prefab) where TContent : MonoBehaviour;
    }
}
