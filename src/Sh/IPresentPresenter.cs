/*
 * Presenter for a present that links to a previous and a next presenter. It hands out its data,
 * fills the description view and the profile preview, and handles opening the description.
 */
using JetBrains.Annotations;

namespace Sh
{
    public interface IPresentPresenter : IPresentPresenterWithoutProfileData
    {
        /// <summary>
        /// Either neighbor may be null, per the CanBeNull attributes.
        /// </summary>
        void SetNeighbors([CanBeNull] IPresentPresenter previous, [CanBeNull] IPresentPresenter next);

        IPresentData GetData();

        void PrepareDescriptionView(IPresentDescriptionView view);

        void PrepareProfilePreview(IPresentProfilePreview preview);

        void HandleOpenPresentDescription();
    }
}
