namespace Sh.Animations
{
    /// <summary>
    /// A skeleton animation to play: its name and what follows it. An animation whose Next is
    /// itself loops. An Essential animation is played to its end before a new request starts; the
    /// request is kept in Next meanwhile.
    /// </summary>
    public class AnimationData
    {
        public static readonly AnimationData IDLE = new AnimationData("idle", true);
        public static readonly AnimationData IDLE_HEAD = new AnimationData("idle_head", true);
        public static readonly AnimationData WALK = new AnimationData("walk", true);
        public static readonly AnimationData RUN = new AnimationData("run", true);
        public static readonly AnimationData RUN_PANIC = new AnimationData("panic", true);
        public static readonly AnimationData FUN = new AnimationData("fun", IDLE);
        public static readonly AnimationData ATTACK = new AnimationData("attack", IDLE);
        public static readonly AnimationData ATTACK_DOWN = new AnimationData("attack_down", IDLE);
        public static readonly AnimationData DEATH = new AnimationData("death");
        public static readonly AnimationData WIN = new AnimationData("win", true);
        public static readonly AnimationData LOSE = new AnimationData("lose", true);

        public string Name { get; private set; }

        public AnimationData Next { get; set; }

        public bool Essential { get; set; }

        public AnimationData(string name)
        {
            Name = name;
        }

        public AnimationData(string name, bool loop) : this(name)
        {
            if (loop)
            {
                Next = this;
            }
        }

        public AnimationData(string name, AnimationData next) : this(name)
        {
            Next = next;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
