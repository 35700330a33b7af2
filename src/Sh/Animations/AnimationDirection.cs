namespace Sh.Animations
{
    /// <summary>
    /// The way a skeleton faces; ScaleX is the sign given to its x scale. Skeletons are drawn
    /// facing right.
    /// </summary>
    public class AnimationDirection
    {
        public static readonly AnimationDirection RIGHT = new AnimationDirection(1);
        public static readonly AnimationDirection LEFT = new AnimationDirection(-1);

        public float ScaleX { get; private set; }

        private AnimationDirection(float scaleX)
        {
            ScaleX = scaleX;
        }

        public AnimationDirection Opposite()
        {
            return this == RIGHT ? LEFT : RIGHT;
        }
    }
}
