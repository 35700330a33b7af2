using System.Collections.Generic;

namespace Sh.Animations
{
    /// <summary>
    /// Events a skeleton animation reports: its start, end and completion, and the named events
    /// the animation itself carries (ACTION is "action", the moment a blow or a throw lands).
    /// One instance per name, so instances compare by reference.
    /// </summary>
    public class AnimationEventType
    {
        private static readonly Dictionary<string, AnimationEventType> ByName = new Dictionary<string, AnimationEventType>();

        public static readonly AnimationEventType START = GetByName("start");
        public static readonly AnimationEventType END = GetByName("end");
        public static readonly AnimationEventType COMPLETED = GetByName("complete");
        public static readonly AnimationEventType ACTION = GetByName("action");

        public string Name { get; private set; }

        public string Type
        {
            get { return Name; }
        }

        private AnimationEventType(string name)
        {
            Name = name;
        }

        public static AnimationEventType GetByName(string name)
        {
            AnimationEventType result;
            if (!ByName.TryGetValue(name, out result))
            {
                result = new AnimationEventType(name);
                ByName[name] = result;
            }

            return result;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
