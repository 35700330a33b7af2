/*
 * Holds the static, process-wide model of the fake social network: wallposts received from the
 * server, characters built from settings, and the ids of posts the player has already seen.
 * ChangeState is the entry point. It merges posts, sorts them newest first and rebuilds
 * characters, and on a first run with nothing saved it marks everything read. Posts, likes and
 * comments become visible once GameTime.ServerTime reaches their computed times. Seen ids are
 * persisted per account as a comma-separated string.
 */
using System;
using Sh.ServerInteraction;
using Sh.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sh.Settings;
using static Sh.Settings.FakeWallpost.Types;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI
{
    public class FakeSocialNetworkState
    {
        /// <summary>
        /// Keyed by character id; instances are reused across refreshes, so references held by
        /// views stay current.
        /// </summary>
        private static Dictionary<int, SocialCharacter> _characters;
        /// <summary>
        /// Ordered newest first by create time after each ChangeState, and it also holds posts
        /// whose time has not yet come.
        /// </summary>
        private static List<Wallpost> _sortedWallposts = new List<Wallpost>();
        private static bool _initialized;
        /// <summary>
        /// Ids of seen posts; loaded lazily on the first ChangeState, then saved on read-all and on
        /// Destroy.
        /// </summary>
        private static List<int> _shownWallposts = new List<int>();

        internal static void ChangeState(FakeSocialNetworkStateResponse response)
        {
            // Seen ids are loaded before parsing so that each new post's _isNew flag is computed
            // against them.
            if (_shownWallposts.Count == 0)
                RefreshShownWallposts();
            foreach (WallpostEntry wallpostEntry in response.WallpostsList)
            {
                // Entries with no settings description are logged and skipped, since ParseWallpost
                // needs that description.
                if (DataHelper.FakeSocialNetwork.GetWallpostById(wallpostEntry.WallpostId) == null)
                {
                    Log.Logger.Error("Can't find wallpost with id " + wallpostEntry.WallpostId);
                    continue;
                }
                // A stored post with the same id is replaced, so a response that repeats an id adds
                // no duplicate.
                Wallpost parsedWallpost = ParseWallpost(wallpostEntry);
                _sortedWallposts.RemoveAll(item => item._id == parsedWallpost._id);
                _sortedWallposts.Add(parsedWallpost);
            }

            // Sorting comes before RefreshCharacters because ParseCharacter walks the list from
            // the end to apply photo and status changes from oldest to newest.
            _sortedWallposts.Sort(SortByCreateTime);
            RefreshCharacters();
            // Runs after the characters exist because SetAllWallpostsRead reads each owner's
            // Available flag.
            CheckForShownWallposts();
            _initialized = true;
        }

        private static void CheckForShownWallposts()
        {
            string shownWallposts = SharedData.AccountDependent.LoadString("fakeWallpostShown", string.Empty);
            // An empty saved value means nothing was ever recorded, so every post visible now is
            // marked read and does not count as new on the first run.
            if (string.IsNullOrEmpty(shownWallposts))
                SetAllWallpostsRead();
        }

        private static void RefreshShownWallposts()
        {
            string shownWallposts = SharedData.AccountDependent.LoadString("fakeWallpostShown", string.Empty);
            if (string.IsNullOrEmpty(shownWallposts))
                return;
            // Saved strings end with a comma, e.g. "3,7," splits into "3", "7" and an empty token
            // that is skipped; a non-numeric token makes int.Parse throw.
            string[] wallpostsId = shownWallposts.Split(',');
            foreach (string id in wallpostsId)
            {
                if (string.IsNullOrEmpty(id))
                    continue;
                _shownWallposts.Add(int.Parse(id));
            }
        }

        private static void RefreshCharactersWall(SocialCharacter character)
        {
            List<Wallpost> characterWallposts = new List<Wallpost>();
            foreach (Wallpost wallpost in _sortedWallposts)
            {
                // Keeps the newest-first order of _sortedWallposts and includes posts whose create
                // time has not yet come.
                if (wallpost._wallpostDescription.OwnerId == character.Id)
                {
                    characterWallposts.Add(wallpost);
                }
            }
            character.Wallposts = characterWallposts;
        }

        private static void ParseCharacter(SocialCharacter character, FakeSocialCharacter settings)
        {
            character.Id = settings.Id;
            character.Name = settings.Name;
            character.ShortName = settings.ShortName;
            character.PersonalInfo = settings.PersonalInfo;
            character.CurrentStatus = settings.DefaultStatus;
            character.CurrentPhoto = settings.DefaultPhoto;
            // Walks from the oldest post to the newest so that this owner's latest photo or status
            // change wins; when there is none, the settings defaults stay.
            for (int i = _sortedWallposts.Count - 1; i >= 0; i--)
            {
                Wallpost wallpost = _sortedWallposts[i];
                if (settings.Id != wallpost._wallpostDescription.OwnerId)
                    continue;
                if (wallpost._wallpostDescription.Type == WallpostType.CHANGE_PHOTO_WALLPOST)
                {
                    ChangePhotoFakeWallpost photoWallpost = wallpost._wallpostDescription.GetExtension<ChangePhotoFakeWallpost>(ChangePhotoFakeWallpost.Ext);
                    character.CurrentPhoto = photoWallpost.Photo;
                }
                else if (wallpost._wallpostDescription.Type == WallpostType.CHANGE_STATUS_WALLPOST)
                {
                    ChangeStatustFakeWallpost photoWallpost = wallpost._wallpostDescription.GetExtension<ChangeStatustFakeWallpost>(ChangeStatustFakeWallpost.Ext);
                    character.CurrentStatus = photoWallpost.Status;
                }
            }
            // The small variant is named by a suffix, e.g. CurrentPhoto "portrait" gives
            // "portraitSmall".
            character.SmallPhoto = character.CurrentPhoto + "Small";            
        }
        
        private static int SortByCreateTime(Wallpost wallpost1, Wallpost wallpost2)
        {
            if (wallpost1._createTime != wallpost2._createTime)
            {
                // A later create time returns -1, so the list runs newest first.
                if (wallpost1._createTime > wallpost2._createTime)
                    return -1;
                return 1;
            }

            return 0;
        }

        private static Wallpost ParseWallpost(WallpostEntry entry)
        {
            Wallpost wallpost = new Wallpost();
            FakeWallpost description = DataHelper.FakeSocialNetwork.GetWallpostById(entry.WallpostId);
            wallpost._id = description.Id;
            // Create time is the server entry time plus the post's configured delay, e.g. 1000 +
            // 60 = 1060.
            wallpost._createTime = entry.Time + description.Delay;
            wallpost._wallpostDescription = description;
            wallpost._isNew = _shownWallposts.IndexOf(wallpost._id) < 0;
            wallpost._additionalText = entry.AffectedUnitNamesList.ToArray();
            RefreshWalpost(wallpost);
            return wallpost;
        }

        /// <summary>
        /// Recomputes from the description which likes and comments are visible now. It is called
        /// when a post is parsed and again by the controller while some remain hidden.
        /// </summary>
        internal static void RefreshWalpost(Wallpost wallpost)
        {
            List<int> likes = new List<int>();
            foreach (var like in wallpost._wallpostDescription.LikesList)
            {
                // A like shows once the create time plus its ShowDuration is reached; e.g. 1060 +
                // 30 shows it from server time 1090 on.
                if (wallpost._createTime + like.ShowDuration <= GameTime.ServerTime)
                {
                    likes.Add(like.CharacterId);
                }
            }
            wallpost._likes = likes;

            List<WallpostComment> comments = new List<WallpostComment>();
            foreach (var comment in wallpost._wallpostDescription.CommentsList)
            {
                int commentTime = wallpost._createTime + comment.ShowDuration;
                if (commentTime <= GameTime.ServerTime)
                {
                    WallpostComment wpcomment = new WallpostComment();
                    wpcomment.AddTime = commentTime;
                    wpcomment.CharacterId = comment.CharacterId;
                    wpcomment.Message = comment.Message;
                    comments.Add(wpcomment);
                }
            }
            comments.Sort(SortCommentByTime);
            wallpost._comments = comments;
        }

        private static int SortCommentByTime(WallpostComment comment1, WallpostComment comment2)
        {
            if (comment1.AddTime != comment2.AddTime)
            {
                if (comment1.AddTime > comment2.AddTime)
                    return 1;
                return -1;
            }

            return 0;
        }

        internal static void Destroy()
        {
            _characters = null;
            _sortedWallposts = new List<Wallpost>();
            _initialized = false;
            // Seen ids are saved before the list is reset, because reversing these steps would
            // persist an empty list.
            SaveShownWallposts();
            _shownWallposts = new List<int>();
        }

        private static void SaveShownWallposts()
        {
            // Writes each id followed by a comma, e.g. [3,7] becomes "3,7,". An empty list saves
            // an empty string, which the next ChangeState treats as never saved.
            StringBuilder wallpostsIdString = new StringBuilder(string.Empty);
            foreach (int id in _shownWallposts)
            {
                wallpostsIdString.Append(id).Append(",");
            }
            SharedData.AccountDependent.SaveString("fakeWallpostShown", wallpostsIdString.ToString());
        }

        public static List<Wallpost> GetWallposts()
        {
            List<Wallpost> wallposts = new List<Wallpost>();
            if (_sortedWallposts == null)
                return wallposts;
            foreach (Wallpost wallpost in _sortedWallposts)
            {
                // Returns a new list holding only the posts whose create time has arrived, still
                // newest first.
                if (wallpost._createTime <= GameTime.ServerTime)
                    wallposts.Add(wallpost);
            }

            return wallposts;
        }

        public static List<SocialCharacter> GetCharacterInfos()
        {
            // Builds a new list on each call, but the characters in it are the shared instances.
            return _characters.Values.ToList();
        }

        public static void RefreshCharacters()
        {
            if (_characters == null)
            {
                _characters = new Dictionary<int, SocialCharacter>();
            }
            var settings = DataHelper.FakeSocialNetwork.GetAllCharacters();
            foreach (FakeSocialCharacter character in settings)
            {
                SocialCharacter socialCharacter;
                // Existing entries are updated in place rather than replaced, so views that cached
                // a character see the new values.
                if (!_characters.ContainsKey(character.Id))
                {
                    socialCharacter = new SocialCharacter();
                    _characters.Add(character.Id, socialCharacter);
                }
                else
                {
                    socialCharacter = _characters[character.Id];
                }
                ParseCharacter(socialCharacter, character);
                // A character is available if it is open by default, owns any stored post, or
                // appears in a post's currently revealed comments or likes.
                socialCharacter.Available = character.OpenByDefault || 
                                               _sortedWallposts.Any(
                                               item => item._wallpostDescription.OwnerId == character.Id 
                                               || item._comments.Any(comment => comment.CharacterId == character.Id)
                                               || item._likes.Any(like=>like==character.Id)
                                               );
                RefreshCharactersWall(socialCharacter);
            }
        }

        public static int GetNewWallpostsCount()
        {
            // Returns 0 until the first ChangeState has run.
            if (!_initialized)
                return 0;
            int count = 0;
            foreach (Wallpost wallpost in _sortedWallposts)
            {
                if (!_characters.ContainsKey(wallpost._wallpostDescription.OwnerId))
                    continue;
                SocialCharacter owner = _characters[wallpost._wallpostDescription.OwnerId];
                // Counts a post only if its owner is known and available, the post is unseen and
                // its create time has arrived.
                if (owner.Available && wallpost._isNew && wallpost._createTime <= GameTime.ServerTime)
                    count++;
            }
            return count;
        }

        public static void SetAllWallpostsRead()
        {
            // The seen list is rebuilt from scratch and ends up holding exactly the visible posts
            // of available owners; any other ids are dropped, and the list is saved at once.
            _shownWallposts = new List<int>();
            foreach (Wallpost wallpost in _sortedWallposts)
            {
                if (!_characters.ContainsKey(wallpost._wallpostDescription.OwnerId))
                    continue;
                SocialCharacter owner = _characters[wallpost._wallpostDescription.OwnerId];
                if (owner.Available && wallpost._createTime <= GameTime.ServerTime)
                {
                    wallpost._isNew = false;
                    _shownWallposts.Add(wallpost.GetId());
                }
            }
            SaveShownWallposts();
        }
    }
}
