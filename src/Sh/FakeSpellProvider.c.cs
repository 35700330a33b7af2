/*
 * Implements ISpellProvider with constant answers. Only the id can be changed, through SetId. The
 * grade is 1, the ability id and count are 0, icon and name are null, the description is empty,
 * and AddToStorage does nothing.
 */
namespace Sh
{
    public class FakeSpellProvider : ISpellProvider
    {
        private int _id = 0;

        public void SetId(int id)
        {
            _id = id;
        }

        public int GetId()
        {
            return _id;
        }

        public int GetAbilityId()
        {
            return 0;
        }

        public int GetGrade()
        {
            return 1;
        }

        public int GetTotalSpellsCount()
        {
            return 0;
        }

        public string GetIcon()
        {
            return null;
        }

        public string GetNameLid()
        {
            return null;
        }

        public string GetPurchaseDescriptionLid()
        {
            return string.Empty;
        }

        public void AddToStorage(int count)
        {
        }
    }
}
