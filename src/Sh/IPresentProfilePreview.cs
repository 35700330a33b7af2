/*
 * Profile preview for a present that sets its icon and turns its glow on or off.
 */
namespace Sh
{
    public interface IPresentProfilePreview
    {
        void SetIcon(string iconName);
        void SetGlowVisible(bool visible);
    }
}
