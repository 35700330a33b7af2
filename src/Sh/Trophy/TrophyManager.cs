/*
 * Keeps the player's trophy list and the state of every trophy pedestal in step with server data
 * and with the trophy room view. Init and AddChanges take server lists, drop trophies the settings
 * don't know, flag unclaimed trophies on the room and queue notifications. Pedestals and their
 * restriction sets are built lazily from settings. CheckRestrictions opens pedestals whose
 * restrictions pass, and it runs again on premium, achievement and throne-construction events once
 * InitRoom has subscribed. Placing or removing a trophy changes local state, raises
 * PedestalChanged and then sends a request to the server.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Premium;
using Sh.Rooms;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Utils;
using Sh.UnityUI.Dialogs.Achievements;
using Sh.Utils.Log;

#endregion

namespace Sh.Trophy
{
    public class TrophyManager
    {
        /// <summary>
        /// One entry per trophy id: AddChanges and AddNewTrophy replace an entry with the same id
        /// instead of adding a second one.
        /// </summary>
        private readonly List<TrophyEntry> _trophies = new List<TrophyEntry>();
        /// <summary>
        /// Filled only by the Pedestals getter, so this map stays empty until that getter first
        /// runs; it is keyed by the same ids as the pedestal map.
        /// </summary>
        private readonly Dictionary<int, RestrictionsCollection> _pedestalRestrictions = new Dictionary<int, RestrictionsCollection>();
        /// <summary>
        /// Null until InitRoom runs; while it is null, room flags and notifications are skipped.
        /// </summary>
        private TrophyRoom _trophyRoom;

        /// <summary>
        /// Built on first read from the pedestal settings, and rebuilt on the next read after Init
        /// sets the backing field to null. Every pedestal is created with false as its second
        /// argument, and open state is applied later by SetRoomPedestalData or CheckRestrictions.
        /// </summary>
        public Dictionary<int, TrophyPedestal> Pedestals
        {
            get
            {
                if (_pedestals == null)
                {
                    _pedestals = new Dictionary<int, TrophyPedestal>();
                    foreach (var pedestalsData in DataHelper.Trophy.GetPedestals())
                    {
                        // A repeated id in the settings makes Dictionary.Add throw.
                        _pedestals.Add(pedestalsData.Id, new TrophyPedestal(pedestalsData.Id, false));

                        IList<Restriction> restrictions;
                        // An empty or missing list still gives an empty collection, so every
                        // pedestal id gets an entry that CheckRestrictions will visit.
                        if (pedestalsData.RestrictionsNullOrEmpty)
                        {
                            restrictions = new List<Restriction>();
                        }
                        else
                        {
                            restrictions = pedestalsData.RestrictionsList;
                        }
                        _pedestalRestrictions[pedestalsData.Id] = new RestrictionsCollection(restrictions);
                    }
                }
                return _pedestals;
            }
        }
        private Dictionary<int, TrophyPedestal> _pedestals;
        public event Action<int> PedestalOpened;
        public event Action PedestalChanged;

        /// <summary>
        /// A null argument leaves all state untouched. Otherwise, dropping the pedestal map
        /// discards open and placed state, so the getter rebuilds it from settings before the
        /// server's pedestal list is applied.
        /// </summary>
        public void Init(TrophiesInfo trophiesInfo)
        {
            if (trophiesInfo == null)
            {
                return;
            }

            if (_pedestals != null)
            {
                _pedestals.Clear();
                _pedestals = null;
            }

            _trophies.Clear();
            // Ids unknown to the trophy settings are dropped, so the later settings lookups only
            // see known trophies.
            _trophies.AddRange(trophiesInfo.TrophiesList.Where(t => DataHelper.Trophy.TrophyExists(t.Id)));
            if (HasNewTrophies() && _trophyRoom != null)
            {
                _trophyRoom.SetNewTrophiesAvailable();
            }

            // The server's open pedestals are marked first, so that CheckRestrictions skips them
            // and raises PedestalOpened only for pedestals that are newly unlocked.
            SetRoomPedestalData(trophiesInfo.PedestalsList);

            CheckRestrictions();

            TryShowNotification();
        }

        /// <summary>
        /// Merges by id. For example, current ids [5, 7] and incoming [7, 9] give [5, 7 (replaced
        /// in place), 9], keeping the list order.
        /// </summary>
        public void AddChanges(ReadOnlyCollection<TrophyEntry> trophies)
        {
            foreach (TrophyEntry trophy in trophies.Where(t => DataHelper.Trophy.TrophyExists(t.Id)))
            {
                if (_trophies.All(t => t.Id != trophy.Id))
                {
                    _trophies.Add(trophy);
                }
                else
                {
                    for (int i = 0; i < _trophies.Count; i++)
                    {
                        if (_trophies[i].Id == trophy.Id)
                        {
                            _trophies[i] = trophy;
                            break;
                        }
                    }
                }
            }

            if (HasNewTrophies() && _trophyRoom != null)
            {
                _trophyRoom.SetNewTrophiesAvailable();
            }

            TryShowNotification();
        }

        /// <summary>
        /// Builds one TrophiesTrigger for each trophy whose PlayerTrophy reports IsNew and shows
        /// them together; it does nothing before InitRoom.
        /// </summary>
        private void TryShowNotification()
        {
            if (_trophyRoom == null)
            {
                return;
            }

            List<UnityUI.INotificationMessageTrigger> msgTriggers = new List<UnityUI.INotificationMessageTrigger>();
            List<PlayerTrophy> trophies = GetTrophies();
            for (int i = 0; i < trophies.Count; i++)
            {
                PlayerTrophy trophy = trophies[i];
                if (trophy.IsNew)
                {
                    msgTriggers.Add(new UnityUI.NotificationMessageController.TrophiesTrigger(trophy));
                }
            }
            Main.Instance.Session.NotificationMessages.Show(msgTriggers);
        }

        /// <summary>
        /// Returns fresh wrappers in list order on each call.
        /// </summary>
        public List<PlayerTrophy> GetTrophies()
        {
            return _trophies.Select(trophyEntry => new PlayerTrophy(trophyEntry)).ToList();
        }

        /// <summary>
        /// Every listed known pedestal is opened. A trophy is placed only when the id is present
        /// and positive, so 0 leaves the pedestal empty. Unknown ids are logged and skipped.
        /// </summary>
        public void SetRoomPedestalData(IList<PedestalEntry> pedestalsList)
        {
            if (pedestalsList == null)
            {
                return;
            }

            foreach (PedestalEntry pedestal in pedestalsList)
            {
                if (!Pedestals.ContainsKey(pedestal.PedestalId))
                {
                    Utils.Log.Logger.Error("Unknown pedestalId = " + pedestal.PedestalId);
                    continue;
                }

                var trophyPedestal = Pedestals[pedestal.PedestalId];
                trophyPedestal.SetOpen();

                if (pedestal.HasTrophyId && pedestal.TrophyId > 0)
                {
                    trophyPedestal.SetTrophy(pedestal.TrophyId);
                }
            }
        }

        /// <summary>
        /// With no entry or a single grade, the first configured grade is used. Otherwise the model
        /// steps down from the entry's grade. Unclaimed with the counter limit not reached gives 2
        /// lower. Unclaimed with the limit reached or no limit, or claimed with the limit not
        /// reached, gives 1 lower. Claimed with the limit reached or no limit gives the same grade.
        /// Example: grade 3, limit 10, progress 4, unclaimed gives the grade 1 model, but grade 3
        /// is kept if no grade 1 exists.
        /// </summary>
        public string GetTrophyModelName(int trophyId)
        {
            var trophySettings = DataHelper.Trophy.GetTrophyById(trophyId);
            var trophy = _trophies.FirstOrDefault(t => t.Id == trophyId);

            TrophyGrade grade;
            if (trophy == null || trophySettings.GradesList.Count == 1)
            {
                grade = trophySettings.GradesList.First();
            }
            else
            {
                grade = trophySettings.GradesList.First(g => g.Grade == trophy.Grade);

                int gradeDiff = 0;
                bool hasLimit = grade.HasCounterLimit && trophy.Progress < grade.CounterLimit;
                if (hasLimit && !trophy.Claimed)
                {
                    gradeDiff = 2;
                }
                else if ((!hasLimit && !trophy.Claimed) || (hasLimit && trophy.Claimed))
                {
                    gradeDiff = 1;
                }

                if (gradeDiff != 0)
                {
                    var lowerGrade = trophySettings.GradesList.FirstOrDefault(g => g.Grade == trophy.Grade - gradeDiff);
                    if (lowerGrade != null)
                    {
                        grade = lowerGrade;
                    }
                }
            }

            return grade.ModelName;
        }

        /// <summary>
        /// Subscribes only while no room is set and Game.Instance exists, so a later call swaps the
        /// room without subscribing twice. Dispose removes the same three handlers.
        /// </summary>
        public void InitRoom(TrophyRoom trophyRoom)
        {
            if (_trophyRoom == null && Game.Instance != null)
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnOtherRoomConstructionComplete;
                Main.Instance.Session.Achievements.ClaimRewardEvent += OnAchievementsChanged;
                Main.Instance.Session.PremiumState.PremiumChanged += OnPremiumChanged;
            }
            _trophyRoom = trophyRoom;

            if (HasNewTrophies())
            {
                _trophyRoom.SetNewTrophiesAvailable();
            }
        }

        public void ShowOpenTrophyDialog()
        {
            if (_trophyRoom == null || !_trophyRoom.CanCollectTrophies())
            {
                return;
            }

            _trophyRoom.CollectTrophies();
        }

        /// <summary>
        /// Restrictions are rechecked only when premium is both active and purchased.
        /// </summary>
        private void OnPremiumChanged()
        {
            PremiumState premium = Main.Instance.Session.PremiumState;
            if (premium.IsPremiumActive() && premium.IsPremiumPurchased())
            {
                CheckRestrictions();
            }
        }

        private void OnAchievementsChanged(AchievementData achievement)
        {
            CheckRestrictions();
        }

        /// <summary>
        /// Only completion of a throne room triggers a recheck.
        /// </summary>
        private void OnOtherRoomConstructionComplete(RoomBase room)
        {
            if (room.Room.Type == Settings.Room.Types.Type.THRONE)
            {
                CheckRestrictions();
            }
        }

        public void CheckRestrictions()
        {
            // The Pedestals getter fills the restriction map, so it is read before the loop walks
            // the map (a state that names no pedestal has not read it).
            Dictionary<int, TrophyPedestal> pedestals = Pedestals;
            foreach (var pair in _pedestalRestrictions)
            {
                var pedestal = pedestals[pair.Key];
                // Pedestals that are already open, or whose restrictions fail, are skipped; this
                // method only opens pedestals and never closes them.
                if (pedestal.IsOpen || !pair.Value.Check(RestrictionContext.Simple))
                {
                    continue;
                }

                var pedestalType = DataHelper.Trophy.GetPedestalById(pair.Key).UnlockType;
                // These unlock types stay closed here even when their restrictions pass.
                // ForceOpenPedestal opens a pedestal without checking its type or restrictions.
                if (pedestalType == Pedestal.Types.PedestalUnlockType.FACEBOOK_POST_OR_PURCHASE ||
                    pedestalType == Pedestal.Types.PedestalUnlockType.PURCHASE_PREMIUM)
                {
                    continue;
                }

                SetPedestalOpen(pedestal);
            }
        }

        /// <summary>
        /// Raises PedestalOpened with the id, then PedestalChanged, after the pedestal is opened.
        /// </summary>
        private void SetPedestalOpen(TrophyPedestal pedestal)
        {
            pedestal.SetOpen();
            if (PedestalOpened != null)
            {
                PedestalOpened(pedestal.PedestalId);
            }

            if (PedestalChanged != null)
            {
                PedestalChanged();
            }
        }

        /// <summary>
        /// An unknown id or an already open pedestal does nothing, so the events fire once per
        /// opening.
        /// </summary>
        public void ForceOpenPedestal(int trophyPedestalId)
        {
            if (!Pedestals.ContainsKey(trophyPedestalId))
            {
                return;
            }

            TrophyPedestal pedestal = Pedestals[trophyPedestalId];
            if (pedestal.IsOpen)
            {
                return;
            }

            SetPedestalOpen(pedestal);
        }

        /// <summary>
        /// Must mirror the subscriptions made in InitRoom, under the same Game.Instance check.
        /// </summary>
        public void Dispose()
        {
            if (Game.Instance != null)
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnOtherRoomConstructionComplete;
                Main.Instance.Session.Achievements.ClaimRewardEvent -= OnAchievementsChanged;
                Main.Instance.Session.PremiumState.PremiumChanged -= OnPremiumChanged;
            }
        }

        /// <summary>
        /// A trophy sits on at most one pedestal: any pedestal holding it is emptied before it is
        /// placed on pedestalId. The pedestalId must be a known id, because the indexer throws for
        /// an unknown key. Local state and the event come before the server request.
        /// </summary>
        public void UpdateTrophyOnPedestal(int pedestalId, int trophyId)
        {
            if (Pedestals == null)
            {
                return;
            }

            foreach (var pair in Pedestals)
            {
                if (pair.Value.TrophyId == trophyId)
                {
                    Pedestals[pair.Key].RemoveTrophy();
                }
            }
            Pedestals[pedestalId].SetTrophy(trophyId);

            if (PedestalChanged != null)
            {
                PedestalChanged();
            }

            TrophiesCommand.SendPutTrophyOnPedestalRequest(pedestalId, trophyId);
        }

        /// <summary>
        /// Only the first pedestal holding the trophy is cleared. If none holds it, no event fires
        /// and no request is sent.
        /// </summary>
        public void RemoveTrophyFromPedestal(int trophyId)
        {
            foreach (var pair in Pedestals)
            {
                if (pair.Value.TrophyId == trophyId)
                {
                    Pedestals[pair.Key].RemoveTrophy();
                    if (PedestalChanged != null)
                    {
                        PedestalChanged();
                    }

                    TrophiesCommand.SendRemoveTrophyFromPedestalRequest(pair.Key);
                    break;
                }
            }
        }

        public bool HasTrophyOnPedestal(int trophyId)
        {
            return Pedestals.Any(trophyPedestal => trophyPedestal.Value.TrophyId == trophyId);
        }

        /// <summary>
        /// Replaces any existing entry with a new one of the given grade, stamped with the current
        /// Unix time, and moves it to the end of the list. No notification is shown here, unlike in
        /// AddChanges.
        /// </summary>
        public void AddNewTrophy(int trophyId, int grade)
        {
            if (!DataHelper.Trophy.TrophyExists(trophyId))
            {
                return;
            }

            if (_trophies.Any(t => t.Id == trophyId))
            {
                TrophyEntry toRemove = _trophies.First(t => t.Id == trophyId);
                _trophies.Remove(toRemove);
            }

            TrophyEntry newTrophy = new TrophyEntry(trophyId, grade, DateUtils.NowToUnixTime());
            _trophies.Add(newTrophy);
            if (_trophyRoom != null)
            {
                _trophyRoom.SetNewTrophiesAvailable();
            }
        }

        /// <summary>
        /// The triggers removed are built from the entries as they are before the rewrite below, so
        /// they match the ones TryShowNotification added.
        /// </summary>
        public void ResetNewTrophies()
        {
            if (_trophyRoom != null)
            {
                List<UnityUI.INotificationMessageTrigger> msgTriggers = new List<UnityUI.INotificationMessageTrigger>();
                List<PlayerTrophy> trophies = GetTrophies();
                for (int i = 0; i < trophies.Count; i++)
                {
                    PlayerTrophy trophy = trophies[i];
                    if (trophy.IsNew)
                    {
                        msgTriggers.Add(new UnityUI.NotificationMessageController.TrophiesTrigger(trophy));
                    }
                }
                Main.Instance.Session.NotificationMessages.Remove(msgTriggers);

                _trophyRoom.ClearNewTrophiesDisplay();
            }

            bool hasPedestalChanged = false;
            for (int i = 0; i < _trophies.Count; i++)
            {
                var trophyEntry = _trophies[i];
                if (trophyEntry.Claimed)
                {
                    continue;
                }

                // Each unclaimed entry is rebuilt with the same id and grade, its receive time and
                // progress (null when unset), and true as the last argument.
                _trophies[i] = new TrophyEntry(trophyEntry.Id, trophyEntry.Grade,
                    trophyEntry.HasReceiveTime ? trophyEntry.ReceiveTime : (int?)null,
                    trophyEntry.HasProgress ? trophyEntry.Progress : (int?)null, true);

                // PedestalChanged fires at most once, and only if a rewritten trophy stands on a
                // pedestal.
                if (!hasPedestalChanged && Pedestals.Values.Any(p => p.TrophyId == trophyEntry.Id))
                {
                    hasPedestalChanged = true;
                }
            }

            if (hasPedestalChanged && PedestalChanged != null)
            {
                PedestalChanged();
            }
        }

        /// <summary>
        /// Unclaimed entries count as new; GetTrophiesToOpen returns the same set as a copy.
        /// </summary>
        public bool HasNewTrophies()
        {
            return _trophies.Any(t => !t.Claimed);
        }

        public List<TrophyEntry> GetTrophiesToOpen()
        {
            return _trophies.Where(t => !t.Claimed).ToList();
        }
    }
}
