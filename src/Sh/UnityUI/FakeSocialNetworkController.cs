/*
 * Keeps FakeSocialNetworkState in step with the server and the game clock. Server pushes arrive
 * through the static FakeSocialNetworkCommands.OnStateChanged event, which is subscribed in the
 * constructor and released in Destroy. Each push is applied to the state before the shared change
 * event fires. On each game-time tick UpdateGameTime re-reveals likes and comments whose time has
 * come, and it fires the change event when a post appears on that tick.
 */
using Sh.ServerInteraction;
using Scripts.ServerInteraction.Commands;
using Sh.Utils;

namespace Sh.UnityUI
{
    public class FakeSocialNetworkController : ITimeDependentBehaviour
    {
        private readonly LockableVoidEvent _onChangedEvent;

        public FakeSocialNetworkController(LockableVoidEvent onChangedEvent)
        {
            _onChangedEvent = onChangedEvent;
            FakeSocialNetworkCommands.OnStateChanged += OnStateChanged;
        }
    
        private void OnStateChanged(FakeSocialNetworkStateResponse response)
        {
            FakeSocialNetworkState.ChangeState(response);
            _onChangedEvent.Call();
        }

        public void UpdateGameTime()
        {
            var posts = FakeSocialNetworkState.GetWallposts();
            if (posts == null)
                return;
            bool needCallbacks = false;
            foreach (Wallpost wallpost in posts)
            {
                int commentsCount = wallpost.GetComments().Count;
                int likesCount = wallpost.GetLikes().Count;
                // A post counts as pending while fewer comments or likes are revealed than its
                // description defines; e.g. 2 of 3 comments shown forces a refresh that re-checks
                // each one against the current server time.
                bool newComment = commentsCount < (wallpost.GetWallpostDescription().CommentsNullOrEmpty ? 0 : wallpost.GetWallpostDescription().CommentsList.Count);
                bool newLike = likesCount < (wallpost.GetWallpostDescription().LikesNullOrEmpty ? 0 : wallpost.GetWallpostDescription().LikesList.Count);
                if (newComment || newLike)
                {
                    FakeSocialNetworkState.RefreshWalpost(wallpost);
                    FakeSocialNetworkState.RefreshCharacters();
                }
                // Exact equality means the event fires only on the tick at which the post's create
                // time is reached.
                if (wallpost._createTime == GameTime.ServerTime)
                {
                    needCallbacks = true;
                }
            }

            if (needCallbacks)
            {
                _onChangedEvent.Call();
            }
        }
        public TimeDependentType GetTimeDependentType()
        {
            return TimeDependentType.LocationBehaviour;
        }

        public int GetTimeDependentId()
        {
            return 4;
        }

        public void Destroy()
        {
            FakeSocialNetworkCommands.OnStateChanged -= OnStateChanged;
            FakeSocialNetworkState.Destroy();
        }
    }
}
