/*
 * Per-project settings source exposing the IronSource app key.
 */
namespace Sh.MultiProject
{
    public interface IProjectFactory
    {
        string GetIronSourceAppKey();
    }
}
