/*
 * Element that is given a LazyCodedInputStreamReader to read its data from, and can be reset with
 * Clear.
 */
namespace Sh
{
    public interface IDataHelperElement
    {
        void SetDataReader(LazyCodedInputStreamReader reader);

        void Clear();
    }
}
