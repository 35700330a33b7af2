/*
 * Marks whether a request queue may flush. Only the two shared instances exist, because the
 * constructor is private, and only Standby allows flushing.
 */
namespace Sh.ServerInteraction
{
    public class State
    {
        public static State Standby = new State(Type.Standby);
        public static State WaitingForResponse = new State(Type.WaitingForResponse);

        private Type type;

        private State(Type type)
        {
            this.type = type;
        }

        public bool CanFlush()
        {
            return type == Type.Standby;
        }

        private enum Type
        {
            Standby,
            WaitingForResponse
        }
    }
}
