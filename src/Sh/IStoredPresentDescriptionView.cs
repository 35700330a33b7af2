/*
 * View for a stored present, set with an icon name, a localized name, and a short and a long
 * localized description.
 */
namespace Sh
{
    public interface IStoredPresentDescriptionView
    {
        void SetIcon(string iconName);
        void SetName(string localizedName);
        void SetShortDescription(string localizedShortDescription);
        void SetLongDescription(string localizedLongDescription);
    }
}
