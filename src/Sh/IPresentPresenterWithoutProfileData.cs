/*
 * Presenter part that only fills the stored-present description view.
 */
namespace Sh
{
    public interface IPresentPresenterWithoutProfileData
    {
        void PrepareStoredDescription(IStoredPresentDescriptionView view);
    }
}
