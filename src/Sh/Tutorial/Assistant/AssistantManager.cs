/*
 * Owns the session's assistant entities and shows one of them when the interface is free. Init,
 * run on game init completion, builds an entity per configured assistant, seeding it with the
 * matching server entry from SetLastKnownEntries, queues changed entities for sending, checks
 * every trigger once, and starts the show routine while registering for game time updates. The
 * routine is an IEnumerator stepped by UpdateGameTime and AddShowCandidate; each wait step sends
 * pending changes and drops candidates that are no longer ready, and once showing is allowed it
 * picks the highest-priority candidate, marks it shown and schedules its steps as a subtutorial.
 * Clear tears this down, and Dispose also unsubscribes from init.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Triggers;
using Sh.UnityUI.Screens;
using Sh.Utils;

namespace Sh.Tutorial.Assistant {
    public class AssistantManager : ITimeDependentBehaviour {
        private readonly TriggerSystem _triggerSystem;

        public readonly List<AssistantEntity> AssistantList = new List<AssistantEntity>();
        private readonly List<AssistantEntity> _showCandidates = new List<AssistantEntity>();
        private IEnumerator _routinedShowAssistant;
        private ScheduledTutorialEntity _scheduledTutorial;
        /// <summary>
        /// Defaults to empty, so FirstOrDefault yields null and each entity loads its state from
        /// SharedData.
        /// </summary>
        private IList<TutorialAssistantEntry> _lastKnownEntries = new List<TutorialAssistantEntry>();
        private bool _isDisposed;

        public AssistantManager(TriggerSystem triggerSystem) {
            _triggerSystem = triggerSystem;

            Main.Instance.SceneController.OnGameInitComplete += Init;
        }

        public void SetLastKnownEntries(IList<TutorialAssistantEntry> assistants) {
            _lastKnownEntries = assistants;
        }

        /// <summary>
        /// Returns early outside the normal location, during any tutorial, or while a routine
        /// already exists; once set, the routine stays non-null until Clear.
        /// </summary>
        public void Init() {
            if (Game.IsNotOurNormalLocation() || Main.Instance.Session.Tutorial.IsUnderAnyTutorial() ||
                _routinedShowAssistant != null) {
                return;
            }

            TutorialCommand.ClearAssistantCandidatesToSend();

            foreach (var tutorialAssistant in DataHelper.Tutorials.GetTutorialAssistantList()) {
                var assistant = AssistantEntity.Create(tutorialAssistant,
                    _lastKnownEntries.FirstOrDefault(element => element.Id == tutorialAssistant.Id), _triggerSystem);
                AssistantList.Add(assistant);

                if (assistant.HasChanges()) {
                    TutorialCommand.AddAssistantCandidateToSend(assistant);
                }
            }
            
            // Triggers are checked only after every entity is added, so any AssistantList lookup
            // during these checks sees all assistants.
            foreach (var assistant in AssistantList) {
                foreach (var trigger in assistant.Triggers) {
                    trigger.CheckTrigger();
                }
            }

            TutorialCommand.SendTutorialAssistantsChanges();

            // Creating the iterator runs none of its body; the first MoveNext does.
            _routinedShowAssistant = RoutinedShowAssistant();
            Game.Instance.TimedGameObjectsCollection.AddBehaviour(this);
        }

        public void Clear() {
            foreach (var assistant in AssistantList) {
                assistant.Clear();
            }
            AssistantList.Clear();
            _showCandidates.Clear();

            // The behaviour was registered only when a routine was created, and Game.Instance may
            // be gone during shutdown.
            if (_routinedShowAssistant != null && Game.Instance != null) {
                Game.Instance.TimedGameObjectsCollection.RemoveBehaviour(this);
            }

            _routinedShowAssistant = null;

            if (_scheduledTutorial != null) {
                _scheduledTutorial.Stop();
            }

            _scheduledTutorial = null;
        }

        public void Dispose() {
            Clear();
            Main.Instance.SceneController.OnGameInitComplete -= Init;
            _isDisposed = true;
        }

        /// <summary>
        /// Steps the routine at once so a candidate can be shown without waiting for the next time
        /// update. The same entity may be added more than once.
        /// </summary>
        public void AddShowCandidate(AssistantEntity assistant) {
            if (_isDisposed) {
                return;
            }

            _showCandidates.Add(assistant);
            if (_routinedShowAssistant != null) {
                _routinedShowAssistant.MoveNext();
            }
        }

        private void AddAssistantCandidatesToSend() {
            if (_isDisposed) {
                return;
            }

            foreach (var assistant in AssistantList) {
                if (assistant.HasChanges()) {
                    TutorialCommand.AddAssistantCandidateToSend(assistant);
                }
            }
        }

        private IEnumerator RoutinedShowAssistant() {
            // Waits while there is no candidate, a tutorial or subtutorial is running, any dialog
            // is open or queued, or the main screen is not current.
            while (_showCandidates.Count == 0 || Main.Instance.Session.Tutorial.IsUnderAnyTutorial() ||
                   Main.Instance.Session.Tutorial.IsSubtutorialSchedulingNow() ||
                   Main.Instance.GuiManager.HasActiveDialogs() ||
                   Main.Instance.GuiManager.DialogsQueue.HasQueuedDialogs() ||
                   !Main.Instance.ScreenManager.IsCurrentScreen<MainScreen>()) {
                TutorialCommand.SendTutorialAssistantsChanges();
                yield return null;
                AddAssistantCandidatesToSend();

                // Runs after resuming, so candidates are re-checked each step and ones whose
                // triggers or restrictions stopped passing are removed.
                _showCandidates.RemoveAll(element => !element.IsReadyToShow());
            }

            // The loop exits only with at least one candidate. Strict comparison keeps the
            // earliest added among equal priorities: priorities 2, 5, 5 select the first 5.
            var assistant = _showCandidates[0];
            
            foreach (var candidate in _showCandidates) {
                if (candidate.Data.Priority > assistant.Data.Priority) {
                    assistant = candidate;
                }
            }

            if (_isDisposed) {
                yield break;
            }
            
            assistant.OnShown();

            AddAssistantCandidatesToSend();
            TutorialCommand.SendTutorialAssistantsChanges();

            // Kept so Clear can stop the scheduled subtutorial. The routine then ends, and later
            // MoveNext calls do nothing.
            _scheduledTutorial = Main.Instance.Session.Tutorial.ScheduleSubtutorial(assistant.GetStepList());
        }

        public void UpdateGameTime() {
            if (_isDisposed) {
                return;
            }
            
            if (_routinedShowAssistant != null) {
                _routinedShowAssistant.MoveNext();
            }
        }

        public TimeDependentType GetTimeDependentType() {
            return TimeDependentType.LocationBehaviour;
        }

        public int GetTimeDependentId() {
            return 12;
        }
    }
}
