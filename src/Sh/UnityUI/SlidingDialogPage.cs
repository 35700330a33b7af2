/*
 * Abstract base for pages shown by SlidingDialogPageContainer, supplying a caption and the
 * behaviour of the info and back buttons.
 */
#region Using Directives

using UnityEngine;

#endregion

namespace Sh.UnityUI
{
    /// <summary>
    /// Page for sliding dialog window
    /// </summary>
    public abstract class SlidingDialogPage : MonoBehaviour
    {
        #region Methods

        /// <summary>
        /// A null caption makes the container hide its caption text.
        /// </summary>
        public abstract string GetCaption();

        public abstract bool HasInfoButton();

        public abstract void HandleInfoButton(GameObject buttonObject);

        public abstract bool HasBackButton();

        public abstract void HandleBackButton();

        #endregion
    }
}
