/*
 * Declares relic card dissolving: how many to dissolve for a given count to give, and dissolving a
 * count.
 */
namespace Sh.Heroes
{
    public interface IHeroRelicCardsDissolver
    {
        int GetCountToDissolve(int relicId, int countToGive);

        void Dissolve(int relicId, int count);
    }
}
