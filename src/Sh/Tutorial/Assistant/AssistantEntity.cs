/*
 * Tracks one tutorial assistant's trigger and display state and decides when it becomes a show
 * candidate. The constructor builds the assistant's restrictions, subscribes each configured
 * trigger to the TriggerSystem, then takes its counters from a server entry when that entry
 * matches and has state, or else from account-dependent SharedData. OnTrigger runs when a trigger
 * fires: every trigger must be active, restrictions and cooldown must pass, and then the entity
 * hands itself to the session's assistant manager. The Save methods and OnShown write state back
 * to SharedData and raise a changes flag, which callers read with HasChanges and reset with
 * ClearChangesFlag; ToProto packs the state for sending.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Triggers;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.Tutorial.Assistant {
    public class AssistantEntity : ITriggerListener {
        public readonly TutorialAssistant Data;
        public List<BaseTrigger> Triggers { get; private set; }

        private List<BaseAssistantRestriction> AssistantRestriction { get; set; } 
        private Restrictions.RestrictionsCollection SimpleRestrictions { get; set; }

        private bool _wasTriggeredOnce;
        private string _sharedDataWasTriggeredOnceName;
        /// <summary>
        /// Key names are built once from Data.Id, so each assistant keeps its own stored values; Id
        /// 5 gives "ASSISTANT_5_WAS_TRIGGERED_ONCE".
        /// </summary>
        private string SharedDataWasTriggeredOnceName {
            get {
                return _sharedDataWasTriggeredOnceName ??
                       (_sharedDataWasTriggeredOnceName = "ASSISTANT_" + Data.Id + "_WAS_TRIGGERED_ONCE");
            }
        }
        /// <summary>
        /// Server time of the trigger activation; 0 means no active trigger time, which is what
        /// WasTriggered tests.
        /// </summary>
        private int _lastTriggeredTimestamp;
        private string _sharedDataLastTriggeredTimestampName;
        private string SharedDataLastTriggeredTimestampName {
            get {
                return _sharedDataLastTriggeredTimestampName ??
                       (_sharedDataLastTriggeredTimestampName = "ASSISTANT_" + Data.Id + "_LAST_TRIGGERED_TIMESTAMP");
            }
        }
        private int _lastShowTimestamp;
        private string _sharedDataLastShowTimestampName;
        private string SharedDataLastShowTimestampName {
            get {
                return _sharedDataLastShowTimestampName ??
                       (_sharedDataLastShowTimestampName = "ASSISTANT_" + Data.Id + "_LAST_SHOW_TIMESTAMP");
            }
        }
        private int _showCount;
        private string _sharedDataShowCountName;
        private string SharedDataShowCountName {
            get {
                return _sharedDataShowCountName ??
                       (_sharedDataShowCountName = "ASSISTANT_" + Data.Id + "_SHOW_COUNT");
            }
        }

        /// <summary>
        /// Order matters: _triggerSystem must be set before the Subscribe loop uses it, and
        /// _wasTriggeredOnce must be loaded before SetDataFromEntry reads it. Passing this to the
        /// restriction factory lets restrictions without an AssistantId target this assistant.
        /// </summary>
        protected AssistantEntity(TutorialAssistant assistant, TutorialAssistantEntry entry, TriggerSystem triggerSystem) {
            _triggerSystem = triggerSystem;
            Data = assistant;

            AssistantRestriction = new List<BaseAssistantRestriction>();
            foreach (var item in assistant.AssistantRestrictionsList) {
                AssistantRestriction.Add(BaseAssistantRestriction.Create(item, this));
            }

            SimpleRestrictions = new Restrictions.RestrictionsCollection(assistant.SimpleRestrictionsList);

            Triggers = new List<BaseTrigger>();
            foreach (var item in assistant.TriggersList) {
                Triggers.Add(_triggerSystem.Subscribe(item, this));
            }
            
            LoadWasTriggeredOnce();
            if (CanUseEntry(entry)) {
                SetDataFromEntry(entry);
            } else {
                // Without a usable server entry the state comes from local storage and is flagged
                // as changed, so the manager's Init queues it for sending.
                _hasChanges = true;
                LoadLastTriggeredTimestamp();
                LoadLastShowTimestamp();
                LoadCompleteCount();
            }
        }

        /// <summary>
        /// The constructor is protected, so entities come from here; any ON_ITEM_BECAME_USELESS
        /// trigger selects the ItemBecameUselessAssistantEntity subclass.
        /// </summary>
        public static AssistantEntity Create(TutorialAssistant assistant, TutorialAssistantEntry entry,
            TriggerSystem triggerSystem) {
            return assistant.TriggersList.Any(item => item.Type == Trigger.Types.Type.ON_ITEM_BECAME_USELESS)
                ? new ItemBecameUselessAssistantEntity(assistant, entry, triggerSystem)
                : new AssistantEntity(assistant, entry, triggerSystem);
        }

        private bool _hasChanges;
        public bool HasChanges() {
            return _hasChanges;
        }

        public void ClearChangesFlag() {
            _hasChanges = false;
        }

        private void LoadWasTriggeredOnce() {
            _wasTriggeredOnce = SharedData.AccountDependent.LoadBool(SharedDataWasTriggeredOnceName, false);
        }

        private void SaveWasTriggeredOnce(bool value) {
            // The flag only turns on when the stored value actually differs, and once on it stays
            // on until ClearChangesFlag; the other Save methods keep the same rule.
            _hasChanges = _hasChanges || _wasTriggeredOnce != value;
            _wasTriggeredOnce = value;
            SharedData.AccountDependent.SaveBool(SharedDataWasTriggeredOnceName, _wasTriggeredOnce);
        }

        private void LoadLastTriggeredTimestamp() {
            _lastTriggeredTimestamp = SharedData.AccountDependent.LoadInt(SharedDataLastTriggeredTimestampName, 0);
        }

        private void SaveLastTriggeredTimestamp(int timestamp) {
            _hasChanges = _hasChanges || _lastTriggeredTimestamp != timestamp;
            _lastTriggeredTimestamp = timestamp;
            SharedData.AccountDependent.SaveInt(SharedDataLastTriggeredTimestampName, _lastTriggeredTimestamp);
        }

        private void LoadLastShowTimestamp() {
            _lastShowTimestamp = SharedData.AccountDependent.LoadInt(SharedDataLastShowTimestampName, 0);
        }

        private void SaveLastShowTimestamp(int timestamp) {
            _hasChanges = _hasChanges || _lastShowTimestamp != timestamp;
            _lastShowTimestamp = timestamp;
            SharedData.AccountDependent.SaveInt(SharedDataLastShowTimestampName, _lastShowTimestamp);
        }

        private void LoadCompleteCount() {
            _showCount = SharedData.AccountDependent.LoadInt(SharedDataShowCountName, 0);
        }

        /// <summary>
        /// Leaves the changes flag alone; OnShown sets it itself.
        /// </summary>
        private void SaveShowCount() {
            SharedData.AccountDependent.SaveInt(SharedDataShowCountName, _showCount);
        }

        public TutorialAssistantEntry ToProto() {
            return new TutorialAssistantEntry(Data.Id,
                new TutorialAssistantEntry.Types.State(GetShowCount(), _lastTriggeredTimestamp,
                    _lastShowTimestamp));
        }

        /// <summary>
        /// A usable entry must exist, belong to this assistant and carry state; otherwise the
        /// constructor falls back to SharedData.
        /// </summary>
        private bool CanUseEntry(TutorialAssistantEntry entry) {
            return entry != null && entry.Id == Data.Id && entry.HasState;
        }

        private void SetDataFromEntry(TutorialAssistantEntry entry) {
            if (entry == null || entry.Id != Data.Id) {
                return;
            }

            _lastTriggeredTimestamp = entry.State.LastTriggeredTimestamp;
            _lastShowTimestamp = entry.State.LastShowTimestamp;
            _showCount = entry.State.ShowCount;

            // If the server state shows an earlier trigger or show but local storage lacks the
            // flag, the flag is saved, so the FIRST_SHOOT_INSTANT cooldown branch no longer treats
            // this as the first shot.
            if (!_wasTriggeredOnce && (_lastTriggeredTimestamp > 0 || GetShowCount() > 0)) {
                SaveWasTriggeredOnce(true);
            }
        }
        
        private readonly TriggerSystem _triggerSystem;
        public void Clear() {
            _triggerSystem.Unsubscribe(this);
            Triggers.Clear();
            AssistantRestriction.Clear();
        }

        public int GetShowCount() {
            return _showCount;
        }

        /// <summary>
        /// When never shown, _lastShowTimestamp is 0, so this returns the whole current ServerTime.
        /// </summary>
        public int GetLastShowSecondsAgo() {
            return GameTime.ServerTime - _lastShowTimestamp;
        }

        public bool WasTriggered() {
            return _lastTriggeredTimestamp != 0;
        }

        public int GetTriggeredSecondsAgo() {
            return GameTime.ServerTime - _lastTriggeredTimestamp;
        }

        /// <summary>
        /// Cooldown is not part of this check; the manager uses it to drop candidates that stopped
        /// qualifying while waiting.
        /// </summary>
        public bool IsReadyToShow() {
            return CheckTriggers() && CheckRestrictions();
        }

        public override TriggerPriorityType GetPriorityType() {
            return TriggerPriorityType.Subtutorial;
        }

        /// <summary>
        /// An empty trigger list counts as all triggered.
        /// </summary>
        private bool CheckTriggers() {
            return Triggers.All(element => element.IsTriggered());
        }

        private bool CheckRestrictions() {
            return AssistantRestriction.All(restriction => restriction.Check()) &&
                   SimpleRestrictions.Check(RestrictionContext.Simple);
        }

        /// <summary>
        /// Example with Cooldown.Seconds 600, last trigger 300 seconds ago: FIRST_SHOOT_INSTANT
        /// passes only if the assistant never fired before, FIRST_SHOOT_AFTER_COOLDOWN fails until
        /// 600 seconds have passed. An unknown shoot type logs a warning and blocks.
        /// </summary>
        private bool CheckCooldown() {
            if (!Data.HasCooldown) {
                return true;
            }

            var secondsAgo = GameTime.ServerTime - _lastTriggeredTimestamp;
            switch (Data.Cooldown.ShootType) {
                case TutorialAssistant.Types.FirstShootType.FIRST_SHOOT_INSTANT:
                    return !_wasTriggeredOnce || !(secondsAgo < Data.Cooldown.Seconds);
                case TutorialAssistant.Types.FirstShootType.FIRST_SHOOT_AFTER_COOLDOWN:
                    return secondsAgo >= Data.Cooldown.Seconds;
                default:
                    Log.Logger.WarningFormat("unknown shootType {0}", Data.Cooldown.ShootType);
                    return false;
            }
        }

        /// <summary>
        /// Flow: all triggers active, record first activation time, restrictions, cooldown, then
        /// mark fired and offer to the manager. Any failing step returns without offering.
        /// </summary>
        public override void OnTrigger(BaseTrigger trigger) {
            if (!CheckTriggers()) {
                return;
            }

            // The first activation time is recorded even when restrictions or cooldown block
            // below, giving FIRST_SHOOT_AFTER_COOLDOWN its start point.
            if (!WasTriggered()) {
                SaveLastTriggeredTimestamp(GameTime.ServerTime);
            }

            if (!CheckRestrictions()) {
                return;
            }

            if (!CheckCooldown()) {
                return;
            }

            // With a cooldown, the timestamp moves to now so the next cooldown runs from this
            // offer; without one it stays at the first activation.
            SaveWasTriggeredOnce(true);
            if (Data.HasCooldown) {
                SaveLastTriggeredTimestamp(GameTime.ServerTime);
            }

            Main.Instance.Session.Tutorial.Assistants.AddShowCandidate(this);
        }

        /// <summary>
        /// When a trigger clears, the timestamp resets to 0 so the next activation records a fresh
        /// time, unless the cooldown counts inactive time, in which case it keeps running while
        /// triggers are off.
        /// </summary>
        public override void OnClearTrigger(BaseTrigger trigger) {
            if (!Data.HasCooldown || !Data.Cooldown.IncludeInactiveTime) {
                SaveLastTriggeredTimestamp(0);
            }
        }

        /// <summary>
        /// Called once the manager picks this assistant; the count always changes, so the changes
        /// flag is set directly.
        /// </summary>
        public void OnShown() {
            _showCount++;
            SaveShowCount();
            SaveLastShowTimestamp(GameTime.ServerTime);
            _hasChanges = true;
        }

        /// <summary>
        /// Virtual so a subclass can supply different steps.
        /// </summary>
        public virtual IList<TutorialActionsContainer> GetStepList() {
            return Data.StepsList;
        }
    }
}
