/*
 * One rating-top row: keeps its construction-time extension data and a settable place; subclasses
 * supply id and rating.
 */
namespace Sh
{
    public abstract class RatingTopEntry<TDataExtension>
    {
        public TDataExtension Ext { get; private set; } 
        public int Place { get; set; }

        public abstract int GetId();
        public abstract int GetRating();

        protected RatingTopEntry(TDataExtension extension)
        {
            Ext = extension;
        }
    }
}
