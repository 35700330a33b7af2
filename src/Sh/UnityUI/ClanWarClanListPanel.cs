/*
 * Fills a list under this object with one row per clan of a clan war map, in three modes: short
 * rows (name and emblem), detailed rows (which add the clan's rating) and ranked result rows. Init
 * stores the map info and builds the sorted clan list, and must run before any other call, because
 * every mode reads `_clans` or `_clanWarMapInfo`. Each mode first destroys the rows it made
 * before, then instantiates a prefab per entry and attaches it through AddItemToList. Results come
 * from the server's scores once the war has logically finished; otherwise they are computed here
 * from point states and ordered by ClanWarScoreComparable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Sh.Clans;
using Sh.Clans.ClanWars.MapInfo;
using Sh.Data;
using Sh.UI;

using UnityEngine;

using Object = UnityEngine.Object;
using ClanWarActivityType = Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ClanWarClanListPanel : MonoBehaviour
    {
        /// <summary>
        /// One clan's totals for a results row; ShowResultsInfo displays only GloryScore, and the
        /// other fields are read here only by ClanWarScoreComparable.
        /// </summary>
        public struct ClanWarScore
        {
            public readonly IClanData Clan;
            public readonly int GloryScore;
            public readonly int RatingScore;
            public readonly int PointsTaken;

            public ClanWarScore(IClanData clan, int gloryScore, int ratingScore, int pointsTaken)
            {
                this.Clan = clan;
                this.GloryScore = gloryScore;
                this.RatingScore = ratingScore;
                this.PointsTaken = pointsTaken;
            }
        }

        /// <summary>
        /// Ordering for live results: higher glory first, then higher rating, then more taken
        /// points, then more placed squads, and finally ClanData.SortClansByRatings.
        /// </summary>
        public struct ClanWarScoreComparable : IComparable<ClanWarScoreComparable>
        {
            public readonly ClanWarScore Score;
    
            /// <summary>
            /// Used only as the fourth tie-break, so it is kept outside ClanWarScore.
            /// </summary>
            private readonly int _squadsPlaced;

            public ClanWarScoreComparable(ClanWarScore score, int squadsPlaced)
            {
                this.Score = score;
                this._squadsPlaced = squadsPlaced;
            }

            public int CompareTo(ClanWarScoreComparable other)
            {
                if (Score.GloryScore != other.Score.GloryScore)
                {
                    // Returning -1 for the larger value puts it earlier, so List.Sort gives
                    // descending order; for example glory 12 against 9 returns -1 and the 12 clan
                    // comes first.
                    return Score.GloryScore > other.Score.GloryScore ? -1 : 1;
                }

                if (Score.RatingScore != other.Score.RatingScore)
                {
                    return Score.RatingScore > other.Score.RatingScore ? -1 : 1;
                }

                if (Score.PointsTaken != other.Score.PointsTaken)
                {
                    return Score.PointsTaken > other.Score.PointsTaken ? -1 : 1;
                }

                if (_squadsPlaced != other._squadsPlaced)
                {
                    return _squadsPlaced > other._squadsPlaced ? -1 : 1;
                }

                // Clans tied on all four counts fall back to the same comparison Init uses for
                // `_clans`.
                return ClanData.SortClansByRatings(Score.Clan, other.Score.Clan);
            }
        }

        [SerializeField]
        private ClanNameWithEmblem _clanInfoShortPrefab;

        [SerializeField]
        private ClanWarClanDetailedItem _clanInfoDetailedPrefab;

        [SerializeField]
        private ClanWarClanScoreItem _clanInfoScorePrefab;

        [SerializeField]
        private GameObject _expanderObject;

        [SerializeField]
        private Image _expander;

        [SerializeField]
        private Text _tapInfoLabel;

        [SerializeField]
        private Button _expandShortButton;

        /// <summary>
        /// Every row this panel created, so Clear can destroy all of them before a mode rebuilds
        /// the list.
        /// </summary>
        private readonly List<GameObject> _listElements = new List<GameObject>();

        /// <summary>
        /// Set by Init and sorted by ClanData.SortClansByRatings; the short, detailed and live
        /// result views all iterate it in this order.
        /// </summary>
        private List<IClanData> _clans;
        /// <summary>
        /// Tells ToggleDetails which of the short and detailed views is showing; ShowResultsInfo
        /// leaves it unchanged.
        /// </summary>
        private bool _detailedView;
        private ClanWarMapInfo _clanWarMapInfo;

        public void ToggleDetails()
        {
            if (_detailedView)
            {
                ShowShortInfo();
            }
            else
            {
                ShowDetailedInfo();
            }
        }

        public void Init(ClanWarMapInfo clanWarMapInfo)
        {
            _clanWarMapInfo = clanWarMapInfo;
            _clans = _clanWarMapInfo.CopyClansList();
            _clans.Sort(ClanData.SortClansByRatings);
            ShowShortInfo();
        }

        private void ShowShortInfo()
        {
            _expandShortButton.enabled = true;
            _detailedView = false;
            Clear();
            foreach (var clan in _clans)
            {
                CreateShortInfo(clan);
            }

            _expanderObject.SetActive(true);
            _tapInfoLabel.gameObject.SetActive(false);
            // A scale of one shows the expander image unmirrored in the short view; the detailed
            // view flips it with an x scale of -1.
            _expander.transform.localScale = Vector3.one;
        }

        private void ShowDetailedInfo()
        {
            _expandShortButton.enabled = false;
            _detailedView = true;
            Clear();
            foreach (var clan in _clans)
            {
                CreateDetailedInfo(clan, clan.Rating);
            }

            _expanderObject.SetActive(true);
            _tapInfoLabel.gameObject.SetActive(true);
            // Rows are appended as later siblings by AddItemToList, so this moves the hint after
            // the rows that were just added.
            _tapInfoLabel.transform.SetAsLastSibling();
            _expander.transform.localScale = new Vector3(-1, 1, 1);
        }

        public void ShowResultsInfo()
        {
            _expandShortButton.enabled = false;
            Clear();
            // The scores arrive already ordered, by the server's Place or by
            // ClanWarScoreComparable, so the list position gives the rank.
            var clanWarScores = GetClanWarScores();
            for (int i = 0; i < clanWarScores.Count; ++i)
            {
                var score = clanWarScores[i];
                // The place shown is the list position plus one, so the first score shows as place
                // 1.
                int place = i + 1;
                CreateResultInfo(score.Clan, score.GloryScore, place);
            }

            _expanderObject.SetActive(false);
            _tapInfoLabel.gameObject.SetActive(false);
        }

        private List<ClanWarScore> GetClanWarScores()
        {
            // Chooses server scores once the war has logically finished, and otherwise computes
            // scores from the current point states.
            return _clanWarMapInfo.ClanWarLogicallyFinished() ? CreateClanWarScoresFromServer() : CalculateScoresForActiveBattles();
        }

        /// <summary>
        /// Only after tournament finish
        /// </summary>
        private List<ClanWarScore> CreateClanWarScoresFromServer()
        {
            var clanWarScores = new List<ClanWarScore>();
            var clanScores = _clanWarMapInfo.ScoresResult.ScoresList.ToList();
            // Ascending Place puts rank 1 first; ShowResultsInfo then numbers rows by position,
            // not by the Place value itself.
            clanScores.Sort((s1, s2) => s1.Place.CompareTo(s2.Place));
            foreach (var clanScore in clanScores)
            {
                var clan = _clanWarMapInfo.GetClan(clanScore.Clan.Id);
                // Glory and rating are the sums of the server's per-entry values; taken points
                // counts the map points this clan won where battles have finished.
                int sumActivityScore = clanScore.ClanResourceList.Sum(glory => glory.Value);
                int sumRatingScore = clanScore.ClanRatingsList.Sum(rating => rating.Value);
                int takenPoints = _clanWarMapInfo.Points.Count(p => p.Value.BattleState != null && p.Value.BattleState.Winner == clan.Id && p.Value.BattlesFinished());

                ClanWarScore score = new ClanWarScore(clan, sumActivityScore, sumRatingScore, takenPoints);
                clanWarScores.Add(score);
            }

            return clanWarScores;
        }

        /// <summary>
        /// Only during tournament (active battle)
        /// </summary>
        private List<ClanWarScore> CalculateScoresForActiveBattles()
        {
            var results = new List<ClanWarScoreComparable>();
            foreach (var clan in _clans)
            {
                // This lazy query is evaluated again for both the glory sum and the count below,
                // so both read the same Points state.
                var clanTakenPoints = _clanWarMapInfo.Points
                    .Where(p => p.Value.BattleState != null && p.Value.BattleState.Winner == clan.Id && p.Value.BattlesFinished())
                    .Select(kvp => kvp.Key);
                // Glory is the sum of ActivityResource over the points the clan won; for example,
                // wins on points worth 5 and 7 give 12.
                int gloryScore = clanTakenPoints.Select(pointId => _clanWarMapInfo.Points[pointId].ActivityResource).Sum();
                int placedSquads = _clanWarMapInfo.GetClanSquadsCount(clan.Id);

                ClanWarScore score = new ClanWarScore(clan, gloryScore, CalculateClanWarRatingForClan(clan.Id), clanTakenPoints.Count());
                ClanWarScoreComparable comparable = new ClanWarScoreComparable(score, placedSquads);
                results.Add(comparable);
            }
            
            // Sorts with ClanWarScoreComparable.CompareTo, after which the wrapper is dropped and
            // only the scores are returned.
            results.Sort();
            return results.Select(comparable => comparable.Score).ToList();
        }

        /// <summary>
        /// Tallies rating rewards across all points: the attack reward for every point where the
        /// clan is in battle, and the win reward for every finished point it won. For example,
        /// being in battle at 3 points and winning 1 gives 3 attack rewards plus 1 win reward.
        /// </summary>
        private int CalculateClanWarRatingForClan(int clanId)
        {
            var ds = DataHelper.ClanWars;
            int sum = 0;
            foreach (var point in _clanWarMapInfo.Points.Values)
            {
                // The two checks are independent, so one point can add both rewards.
                if (point.HasClanInBattle(clanId))
                {
                    sum += ds.GetClanWarRating(ClanWarActivityType.ATTACK_CLAN_WAR_POINT);
                }

                if (point.BattlesFinished() && point.BattleState.Winner == clanId)
                {
                    sum += ds.GetClanWarRating(ClanWarActivityType.WIN_CLAN_WAR_POINT);
                }
            }

            return sum;
        }

        private void Clear()
        {
            // Object.Destroy takes effect at the end of the frame; the list is emptied right after
            // so that no destroyed rows are kept.
            foreach (var item in _listElements)
            {
                Object.Destroy(item);
            }

            _listElements.Clear();
        }

        private void CreateShortInfo(IClanData clan)
        {
            ClanNameWithEmblem newItem = Object.Instantiate(_clanInfoShortPrefab);
            newItem.Init(clan.Name, clan.Emblem);
            AddItemToList(newItem.gameObject);
        }

        private void CreateDetailedInfo(IClanData clan, int rating)
        {
            ClanWarClanDetailedItem newItem = Object.Instantiate(_clanInfoDetailedPrefab);
            newItem.Init(clan.Id, clan.Name, clan.Emblem, rating);
            AddItemToList(newItem.gameObject);
        }

        private void CreateResultInfo(IClanData clan, int score, int place)
        {
            ClanWarClanScoreItem newItem = Object.Instantiate(_clanInfoScorePrefab);
            AddItemToList(newItem.gameObject);
            newItem.Init(clan.Name, clan.Emblem, score, place);
        }

        private void AddItemToList(GameObject item)
        {
            // With worldPositionStays set to false the row keeps the prefab's local layout, and it
            // is activated in case the prefab is stored inactive.
            item.transform.SetParent(this.transform, false);
            item.gameObject.SetActive(true);
            _listElements.Add(item.gameObject);
        }
    }
}
