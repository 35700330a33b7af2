/*
 * Contract for a blurred backdrop that is shown from a given camera, hidden, and reordered among
 * sibling objects.
 */
using UnityEngine;
using Sh.UnityUI.Screens;

namespace Sh.UnityUI
{
    public interface IBlurredBackgroundDisplay
    {
        void Show(Camera sourceCamera, Vector3 cameraPosition);
        void Hide();
        void SetAsFirstSibling();
    }
}
