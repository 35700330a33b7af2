/*
 * Creates an IProjectFactory, the source of per-project keys.
 */
namespace Sh.MultiProject
{
    public interface IProjectFactoryProvider
    {
        IProjectFactory CreateProjectFactory();
    }
}
