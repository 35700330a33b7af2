/*
 * Value key for a unit's look: two ids are equal when their skeleton visual states are equal and
 * they face the same side.
 */
using Sh.Animations;

namespace Sh.Units.Photo
{
    public class UnitVisualId
    {
        private readonly SkeletonVisualState _visualState;
        private readonly bool _left;

        public UnitVisualId(SkeletonVisualState visualState, bool left)
        {
            _visualState = visualState;
            _left = left;
        }

        public override bool Equals(object obj)
        {
            UnitVisualId other = obj as UnitVisualId;
            if (other == null) return false;
            return _visualState.Equals(other._visualState) && _left == other._left;
        }

        public override int GetHashCode()
        {
            // Equal ids give equal hashes because both terms come from the compared fields; facing
            // left subtracts one.
            return _visualState.GetHashCode() - (_left ? 1 : 0);
        }

        public SkeletonVisualState GetState()
        {
            return _visualState;
        }
    }
}
