/*
 * A revealed comment, with the server time it appeared.
 */
namespace Sh.UnityUI
{
    public class WallpostComment
    {
        public int AddTime { get; internal set; }
        public int CharacterId { get; internal set; }
        public string Message { get; internal set; }
    }
}
