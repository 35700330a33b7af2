/*
 * Spell source with an id, an ability id, a grade, a total count and display strings, which can
 * add a given count of spells to storage.
 */
namespace Sh
{
    public interface ISpellProvider
    {
        int GetId();

        int GetAbilityId();

        int GetGrade();

        int GetTotalSpellsCount();

        string GetIcon();

        string GetNameLid();

        string GetPurchaseDescriptionLid();

        void AddToStorage(int count);
    }
}
