/*
 * Manages an arsenal room's defence types: it keeps one record per type loaded from the save or
 * listed by the room's article, restores and saves each record's grade, pending upgrade and
 * selected subtype, and mirrors the selected subtypes into the location's defence list. Player
 * actions (select subtype, start, force or instant upgrade) validate first and may show a resource
 * dialog that retries the same call. They then deduct resources locally, change the record and
 * send a request to the server. Game time ticks finish expired upgrades. Construction of this or
 * any other room fills in new types and auto-selects default subtypes. InitWithRoomProto must run
 * before Load or GetArticle, because the article is read from the stored room prototype.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Checkers;
using Sh.Offers.Logic;
using Sh.Rooms;
using Sh.Rooms.Defence;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Defence;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh.Defence
{
    /// <summary>
    /// Арсенал. Дефенсы. Види...
    /// </summary>
    public class ArsenalRoom : TimeDependedBehaviour, IRoomStateHolder, IConstructionListener, IImprovableByOfferRoom
    {
        /// <summary>
        /// GetType and the Check helpers look records up by Id, so FillNewDefenceTypes adds a type
        /// only when no record with that Id exists yet.
        /// </summary>
        private readonly List<DefenceTypeRecord> types = new List<DefenceTypeRecord>();
        private RoomBase RoomBase {
            get { return GetComponent<RoomBase>(); }
        }

        /// <summary>
        /// Set by InitWithRoomProto; GetArticle dereferences it, so calling GetArticle before that
        /// throws NullReferenceException.
        /// </summary>
        private Room roomProto;

        public Room BaseArticle {
            get { return roomProto; }
        }

        /// <summary>
        /// Raised by SelectWithoutChecks after the old subtype has been removed and the new one
        /// applied.
        /// </summary>
        public event VoidDelegate OnSelectedSubtypeChanged;

        /// <summary>
        /// Raised from OnConstructionComplete, and so also from OnInstantUpgrade, after new types
        /// are filled and auto-selected; the progress bar manager rebinds its upgrade listeners on
        /// it.
        /// </summary>
        public event VoidDelegate OnRoomUpgraded;

        void Start()
        {
            // The manager is attached in Start and wires itself to this room's events and records.
            gameObject.AddComponent<ArsenalRoomProgressBarManager>().Init(this);
        }

        public override void UpdateGameTime()
        {
            // An upgrading record is finished only once its time check reports completion; until
            // then it is left for a later tick.
            ForEachType(record =>
            {
                if (record.UpgradeState.IsUpgrading() && record.UpgradeState.IsUpgradeComplete()) {
                    record.MutableUpgradeState.FinishUpgrade();
                }
            });
        }

        #region Load/Save

        public void Load(RoomEntry roomEntry)
        {
            if (!CheckGame("Load")) {
                return;
            }

            // The saved per-type states live in this extension of the room entry.
            var e = roomEntry.GetExtension(ArsenalRoomEntry.Ext);

            // Applied subtypes of the old records are removed from the location's defences before
            // the list is cleared, so discarded records leave no registered defences behind.
            ForEachSubtype(record =>
            {
                if (record.IsApplied) {
                    Game.Instance.Location.Defences.RemoveDefense(record);
                }
            });
            types.Clear();
            foreach (var type in e.ActiveTypesList) {
                // A saved id and grade pair missing from the defence data is logged and skipped;
                // FillNewDefenceTypes later re-adds that type at grade 1 if the article still
                // lists it.
                if (!DataHelper.DefenceData.ContainsType(type.Id, type.Grade)) {
                    Logger.Error(string.Format("DefenceRoom.Load cannot create type record with id {0} grade {1}", type.Id, type.Grade));
                    continue;
                }
                
                var prototype = DataHelper.DefenceData.GetType(type.Id);
                var newType = new DefenceTypeRecord(prototype, type.Grade, true, RoomBase);
                // A saved start time is restored only when the grade has a further upgrade;
                // otherwise it is logged and the type loads as not upgrading.
                if (type.HasStartUpgradeTime) {
                    if (newType.HasUpgrade()) {
                        newType.MutableUpgradeState.StartUpgrade(type.StartUpgradeTime);
                    } else {
                        Logger.Error(string.Format("DefenceRoom.Load type with id {0} grade {1} cannot be upgraded", type.Id, type.Grade));
                    }
                }
                var selectedId = type.ActiveSubtypeId;
                // Only the subtype whose Id matches the saved one is applied and registered; if
                // none matches, the type loads with nothing selected.
                newType.ForEachSubType(subtypeRecord =>
                {
                    if (subtypeRecord.Id == selectedId) {
                        subtypeRecord.SetApplied(true);
                        Game.Instance.Location.Defences.AddDefense(subtypeRecord);
                    }
                });
                types.Add(newType);
            }  

            // Types the article lists but the save lacks are added after the loaded ones, at grade
            // 1.
            FillNewDefenceTypes();
        }

        private void FillNewDefenceTypes()
        {
            // Adds a grade-1 record, built with false, for each article type that has no record
            // yet; existing records at any grade are kept.
            var articles = DataHelper.DefenceData.GetTypesInRoom(GetArticle());
            foreach (var article in articles)
            {
                if (GetType(article.Id) == null) {
                    types.Add(new DefenceTypeRecord(article, 1, false, RoomBase));
                }
            }
        }

        public void Save(RoomEntry builder)
        {
            var types = new List<ArsenalRoomEntry.Types.DefenceTypeState>();
            foreach (var defenceUpgrade in this.types) {
                // Types whose IsUnlocked check fails are not written, so on the next load they
                // return through FillNewDefenceTypes at grade 1.
                if (!defenceUpgrade.IsUnlocked().Available) {
                    continue;
                }
                // An unlocked type with no selected subtype is logged and left out of the save.
                if (defenceUpgrade.GetSelectedSubtype() == null) {
                    Logger.Error("DefenceRoom Save should not be here");
                    continue;
                }

                // The start time is stored only while the type is upgrading; null marks it as not
                // upgrading.
                var typeState = new ArsenalRoomEntry.Types.DefenceTypeState(defenceUpgrade.Id, defenceUpgrade.Grade, defenceUpgrade.GetSelectedSubtype().Id, defenceUpgrade.UpgradeState.IsUpgrading() ? (int?)defenceUpgrade.MutableUpgradeState.GetStartUpgradeTime() : null);
                types.Add(typeState);
            }
            
            builder.SetExtension(ArsenalRoomEntry.Ext, new ArsenalRoomEntry(types));
        }

        #endregion

        public void InitWithRoomProto(Room roomProto)
        {
            // Subscribes only on the first call, while roomProto is still null, so repeated calls
            // do not add duplicate handlers; OnDestroy removes the handler.
            if (this.roomProto == null && Game.Instance != null) {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnAnotherRoomConstructionComplete;
            }
            this.roomProto = roomProto;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (Game.Instance != null) {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnAnotherRoomConstructionComplete;
            }
        }

        private void OnAnotherRoomConstructionComplete(RoomBase room)
        {
            // When any room finishes construction, auto-selection re-runs, so types whose unlock
            // check now passes receive a default subtype.
            AutoselectUnlockedDefences();
        }

        #region Actions Section

        /// <summary>
        /// Возвратит виды дефенсов
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IDefenceTypeRecord> GetDefenceTypes()
        {
            // Exposes the live records through their interface; the sequence reads the list
            // lazily, so later changes to it show through.
            return types.Cast<IDefenceTypeRecord>();
        }

        public ArsenalRoomArticle GetArticle()
        {
            return roomProto.GetExtension(ArsenalRoomArticle.Ext);
        }

        /// <summary>
        /// Each failed check shows a message or logs an error and returns without any cost. When
        /// resources are short, ComplexChecker gets this same call as a retry, so all checks run
        /// again from the top.
        /// </summary>
        public void TrySelectSubtype(int subtypeId)
        {
            if (!CheckGame("TrySelectSubtype") || !CheckContainsSubtype(subtypeId, "TrySelectSubtype")) {
                return;
            }
            var subtype = GetSubtype(subtypeId);

            // Re-selecting the already applied subtype is logged and ignored.
            if (subtype.IsApplied) {
                Logger.Error(string.Format("TrySelectSubtype try to apply select already selected subtype {0}", subtypeId));
                return;
            }
            // The selection cannot change while its type is mid-upgrade.
            if (subtype.Type.UpgradeState.IsUpgrading()) {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Arsenal.Messages.FinishDefenceUpgradeBeforeSelection"));
                return;
            }

            string cannotApplyDescription;
            if (!subtype.CheckApplyRestrictions(out cannotApplyDescription)) {
                Main.Instance.GuiManager.ShowMessage(cannotApplyDescription);
                return;
            }

            var dialogAction = CheckerCaseFactory.CreateForHasEnoughResources(subtype.GetEnablePrice(), null);
            if (!ComplexChecker.CheckAndShowDialog(dialogAction, () => TrySelectSubtype(subtypeId))) {
                return;
            }
            
            // The inverted enable price is applied as a resource delta before the selection
            // changes and the server is told.
            Game.Instance.Location.OurResources.DeltaResources(subtype.GetEnablePrice().Invert());
            SelectWithoutChecks(subtype);
            SendSubtypeRequest(BaseRequest.Types.Type.SELECT_ACTIVE_DEFENCE_SUBTYPE, subtypeId);
        }

        /// <summary>
        /// Removes and unflags the previously selected subtype of the same type before applying the
        /// new one, so each type keeps one applied subtype. It charges nothing, checks no
        /// restrictions and sends no request; TrySelectSubtype and auto-selection call it.
        /// </summary>
        private void SelectWithoutChecks(DefenceSubtypeRecord subtype)
        {
            if (subtype == null) {
                Logger.Error("SelectWithoutChecks no subtype");
                return;
            }
            // The record is found by the subtype's type Id, so the subtype must belong to a type
            // held by this room.
            var oldSubtype = GetType(subtype.Type.Id).GetSelectedSubtypeMutable();
            if (oldSubtype != null) {
                Game.Instance.Location.Defences.RemoveDefense(oldSubtype);
                oldSubtype.SetApplied(false);
            }
            
            subtype.SetApplied(true);
            Game.Instance.Location.Defences.AddDefense(subtype);
            if (OnSelectedSubtypeChanged != null) OnSelectedSubtypeChanged();
        }

        public IDefenceSubtypeRecord GetDefenceSubtype(int subtypeId)
        {
            return GetSubtype(subtypeId);
        }

        public IDefenceTypeRecord GetDefenceType(int typeId)
        {
            return GetType(typeId);
        }

        /// <summary>
        /// Timed upgrades run one at a time per room: none can start while the room itself is under
        /// construction or while any type is upgrading. The localized reason is returned through
        /// the out parameter.
        /// </summary>
        public bool CanStartDefenceUpgrade(out string cannotStartDescription)
        {
            if (RoomBase.IsUnderConstruction()) {
                cannotStartDescription = Localization.Get("LID.Arsenal.Messages.FinishRoomUpgradeBeforeDefenceUpgrade");
                return false;
            }

            if (IsUpgradingDefenceNow()) {
                cannotStartDescription = Localization.Get("LID.Arsenal.Messages.FinishDefenceUpgradeBeforeDefenceUpgrade");
                return false;
            }

            cannotStartDescription = string.Empty;
            return true;
        }

        /// <summary>
        /// Only the room's construction blocks an instant upgrade; running upgrades of other types
        /// do not.
        /// </summary>
        public bool CanInstantUpgradeDefence()
        {
            return !RoomBase.IsUnderConstruction();
        }

        public void TryStartUpgrade(int typeId)
        {
            if (!CheckGame("TryStartUpgrade") || !CheckContainsType(typeId, "TryStartUpgrade")) {
                return;
            }

            string cannotStartDescription;
            if (!CanStartDefenceUpgrade(out cannotStartDescription)) {
                Main.Instance.GuiManager.ShowMessage(cannotStartDescription);
                return;
            }

            var typeRecord = GetType(typeId);
            var unlocked = typeRecord.IsUpgradeUnlocked();
            if (!unlocked.Available) {
                Main.Instance.GuiManager.ShowMessage(unlocked.LongDescription);
                return;
            }

            // Besides the retry callback, the checker receives a callback that opens the arsenal
            // dialog on this room.
            var dialogAction = CheckerCaseFactory.CreateForHasEnoughResources(typeRecord.GetUpgradePrice(), 
                () => Main.Instance.GuiManager.ShowDialog<ArsenalDialog>().Init(this, null));
            if (!ComplexChecker.CheckAndShowDialog(dialogAction, () => TryStartUpgrade(typeId))) {
                return;
            }
            
            Game.Instance.Location.OurResources.DeltaResources(typeRecord.GetUpgradePrice().Invert());
            // The start time is server time; UpdateGameTime finishes the upgrade once it is
            // complete, and Save persists it meanwhile.
            typeRecord.MutableUpgradeState.StartUpgrade(GameTime.ServerTime);
            SendTypeRequest(BaseRequest.Types.Type.UPGRADE_DEFENCE_TYPE, typeId);
        }

        /// <summary>
        /// Ends a running upgrade early for diamonds priced from the remaining time, then finishes
        /// it locally.
        /// </summary>
        public void TryForceUpgrade(int typeId)
        {
            if (!CheckGame("TryForceUpgrade") || !CheckContainsType(typeId, "TryForceUpgrade")) {
                return;
            } 
            var typeRecord = GetType(typeId);
            if (!typeRecord.UpgradeState.IsUpgrading()) {
                Logger.Error("TryForceUpgrade type is not under upgrade");
                return;
            }
            var timeForUpgrade = typeRecord.UpgradeState.GetLeftUpdateTime();
            // With less than 3 left nothing happens and nothing is charged; a remaining time of 2
            // returns, 3 proceeds.
            if (timeForUpgrade < 3) {
                return;
            }

            var timeCost = MoneyUtils.GetDiamondsToForce(timeForUpgrade, ProcessTimeCost.Types.ProcessType.UPGRADE_DEFENCE_OBJECT_PROCESS);
            var price = new ResourcesCollection(ResourceType.DIAMOND, timeCost);
            var dialogAction = CheckerCaseFactory.CreateForHasEnoughResources(price,
                () => Main.Instance.GuiManager.ShowDialog<ArsenalDialog>().Init(this, null));
            if (!ComplexChecker.CheckAndShowDialog(dialogAction, () => TryForceUpgrade(typeId))) {
                return;
            }
            
            Game.Instance.Location.OurResources.DeltaResources(new ResourcesCollection(ResourceType.DIAMOND, timeCost).Invert());
            typeRecord.MutableUpgradeState.FinishUpgrade();
            SendTypeRequest(BaseRequest.Types.Type.FORCE_UPGRADE_DEFENCE_TYPE, typeId);
        }

        /// <summary>
        /// Buys the next grade outright for diamonds. It is rejected while the room is under
        /// construction, while this type is upgrading or while its next grade is locked.
        /// </summary>
        public void InstantUpgrade(int typeId)
        {
            if (!CheckGame("InstantUpgrade") || !CheckContainsType(typeId, "InstantUpgrade")) {
                return;
            }
            if (RoomBase.IsUnderConstruction()) {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Arsenal.Messages.FinishRoomUpgradeBeforeDefenceUpgrade"));
                return;
            }

            var typeRecord = GetType(typeId);
            if (typeRecord.UpgradeState.IsUpgrading()) {
                Logger.Error("InstantUpgrade type is under upgrade");
                return;
            }

            var unlocked = typeRecord.IsUpgradeUnlocked();
            if (!unlocked.Available) {
                Main.Instance.GuiManager.ShowMessage(unlocked.LongDescription);
                return;
            }

            var instantUpgradePrice = GetInstantUpgradePrice(typeRecord);
            var price = new ResourcesCollection(ResourceType.DIAMOND, instantUpgradePrice);
            // The instant-upgrade checker gets both the diamond price and the regular upgrade
            // price.
            var dialogAction = CheckerCaseFactory.CreateForDefenceInstantUpgrade(price, typeRecord.GetUpgradePrice(),
                    () => Main.Instance.GuiManager.ShowDialog<ArsenalDialog>().Init(this, null));
            if (!ComplexChecker.CheckAndShowDialog(dialogAction, () => InstantUpgrade(typeId))) {
                return;
            }
            
            Game.Instance.Location.OurResources.DeltaResources(new ResourcesCollection(ResourceType.DIAMOND, instantUpgradePrice).Invert());
            typeRecord.MutableUpgradeState.InstantUpgrade();
            SendTypeRequest(BaseRequest.Types.Type.INSTANT_UPGRADE_DEFENCE_TYPE, typeId);
        }

        private static void SendSubtypeRequest(BaseRequest.Types.Type type, int subtypeId)
        {
            // Sent after local state has already changed; nothing here waits for or reads a reply.
            var request = new ExtendedGameRequest<DefenceSubtypeOperationRequest>(type, DefenceSubtypeOperationRequest.Cmd, new DefenceSubtypeOperationRequest(subtypeId));
            ServerConnector.Instance.Send(request);
        }
        
        private static void SendTypeRequest(BaseRequest.Types.Type type, int typeId)
        {
            var request = new ExtendedGameRequest<DefenceTypeOperationRequest>(type, DefenceTypeOperationRequest.Cmd, new DefenceTypeOperationRequest(typeId));
            ServerConnector.Instance.Send(request);
        }

        #endregion

        #region IConstructionListener implementation

        public void OnConstructionStarted()
        {
        }

        public void OnConstructionComplete()
        {
            // New types are added first so that auto-selection also covers types the upgraded
            // article introduces.
            FillNewDefenceTypes();
            AutoselectUnlockedDefences();

            if (OnRoomUpgraded != null) OnRoomUpgraded();
        }

        public void OnInstantUpgrade()
        {
            // An instant room upgrade runs the same completion steps as a finished construction.
            OnConstructionComplete();
        }

        public void CancelGrade()
        {
            // ignored
        }
        #endregion

        /// <summary>
        /// For each record whose Id the current article lists, tries to unlock it. If it is then
        /// unlocked and has nothing selected, its default subtype is applied without cost or a
        /// server request. Existing selections stay.
        /// </summary>
        public void AutoselectUnlockedDefences()
        {
            ForEachType(record =>
            {
                if (!GetArticle().DefenceTypesList.Contains(record.Id)) {
                    return;
                }
                record.TryUnlock();
                if (record.GetSelectedSubtype() == null && record.IsUnlocked().Available) {
                    SelectWithoutChecks(record.GetDefaultSubtype());
                }
            });
        }

        #region Private helpers

        private bool CheckContainsSubtype(int subtypeId, string methodName)
        {
            var containsSubtype = false;
            // True when any subtype of any type has this Id.
            ForEachSubtype(record =>
            {
                if (record.Id == subtypeId) {
                    containsSubtype = true;
                }
            });
            return containsSubtype;
        }
        
        private bool CheckContainsType(int typeId, string methodName)
        {
            var containsType = types.Any(record => record.Id == typeId);
            return containsType;
        }

        /// <summary>
        /// Logs the caller's name and returns false when no Game instance exists; the public
        /// actions call it first.
        /// </summary>
        private bool CheckGame(string methodName)
        {
            if (Game.Instance == null) {
                Logger.Error(methodName + " : no game");
                return false;
            }
            return true;;
        }

        private void ForEachSubtype(System.Action<DefenceSubtypeRecord> action) 
        {
            ForEachType(record =>
            {
                record.ForEachSubType(action);
            });
        }

        /// <summary>
        /// Runs directly over the list; an action that adds or removes records would make foreach
        /// throw InvalidOperationException.
        /// </summary>
        private void ForEachType(System.Action<DefenceTypeRecord> action) 
        {
            foreach (var type in types)
            {
                action(type);
            }   
        }

        private DefenceTypeRecord GetType(int typeId)
        {
            return types.FirstOrDefault(record => record.Id == typeId);
        }

        /// <summary>
        /// Scans every subtype without stopping, so if Ids repeat the last match wins; null when
        /// none matches.
        /// </summary>
        private DefenceSubtypeRecord GetSubtype(int subtypeId)
        {
            DefenceSubtypeRecord result = null;
            ForEachSubtype(record =>
            {
                if (record.Id == subtypeId) {
                    result = record;
                }
            });
            return result;
        }

        public bool IsUpgradingDefenceNow()
        {
            return types.Any(record => record.UpgradeState.IsUpgrading());
        }

        /// <summary>
        /// Adds the diamonds to buy the upgrade's resources, given the throne room grade, to the
        /// diamonds to force the full upgrade time; for example 40 plus 25 gives 65.
        /// </summary>
        public int GetInstantUpgradePrice(IDefenceTypeRecord defenceType)
        {
            var diamondsToBuyResources = MoneyUtils.GetDiamondsToBuyResources(defenceType.GetUpgradePrice(),
                Game.Instance.Location.Rooms.GetThroneRoomGrade());
            var diamondsToForce = MoneyUtils.GetDiamondsToForce(defenceType.UpgradeState.GetFullUpgradeTime(), ProcessTimeCost.Types.ProcessType.UPGRADE_DEFENCE_OBJECT_PROCESS);
            return diamondsToBuyResources + diamondsToForce;
        }

        /// <summary>
        /// Raises every type as far as targetRoomGrade allows, charging nothing and sending
        /// nothing. A running upgrade is finished if its next grade is allowed. Instant upgrades
        /// then repeat while a next grade exists and passes the check.
        /// </summary>
        public void ImproveContent(int targetRoomGrade)
        {
            foreach (var record in types) {
                if (record.MutableUpgradeState.IsUpgrading() && DefenceRestrictionsHelper.CheckType(record.Data, record.Grade + 1, targetRoomGrade).Available) {
                    record.MutableUpgradeState.FinishUpgrade();
                }
                while (record.HasUpgrade() && DefenceRestrictionsHelper.CheckType(record.Data, record.Grade + 1, targetRoomGrade).Available) {
                    record.MutableUpgradeState.InstantUpgrade();
                }
            }
        }

        public IEnumerable<IImprovableByOfferRoomContent> GetContentImproves(int targetGrade)
        {
            List<ArsenalImprovableContent> improves = new List<ArsenalImprovableContent>();
            // Uses the room data at the target grade, so types that only the upgraded article
            // lists are included.
            Room defenceRoomArticle = DataHelper.GetRoom(this.BaseArticle.Id, targetGrade, this.BaseArticle.StackSize);
            List<DefenceType> types = DataHelper.DefenceData.GetTypesInRoom(defenceRoomArticle.GetExtension(ArsenalRoomArticle.Ext));
            foreach (DefenceType defenceType in types) {
                IDefenceTypeRecord defenceRecord = this.GetDefenceType(defenceType.Id);
                // A missing or locked type counts from grade 0.
                int currentGrade = defenceRecord != null && defenceRecord.IsUnlocked().Available ? defenceRecord.Grade : 0;
                
                int targetGradeUnlocked = currentGrade;
                // Climbs while the defence data has the next grade and the restriction check
                // passes for the target room grade; for example current 1 with 2 and 3 allowed but
                // not 4 gives an entry from 1 to 3.
                while (DataHelper.DefenceData.ContainsType(defenceType.Id, targetGradeUnlocked + 1) 
                    && DefenceRestrictionsHelper.CheckType(defenceType, targetGradeUnlocked + 1, targetGrade).Available) {
                    targetGradeUnlocked++;
                }
                // Only types that gain at least one grade are listed.
                if (targetGradeUnlocked > currentGrade) {
                    improves.Add(new ArsenalImprovableContent(defenceType, currentGrade, targetGradeUnlocked, this));
                }
            }
            improves.Sort(ArsenalImprovableContent.Sort);
            return improves.Cast<IImprovableByOfferRoomContent>();
        }
        #endregion
        
    }
}
