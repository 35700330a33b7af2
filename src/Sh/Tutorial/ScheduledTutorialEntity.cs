/*
 * Keeps a queue of tutorial steps as a singly linked list whose head is the static _root, and runs
 * the head as a coroutine on Game.Instance. Main tutorials go to the front of the queue and sub
 * tutorials go to the back. Each substep's actions are polled every frame until all of them
 * complete. A sub tutorial aborts if an action fails or expires, or if chat opens. Stopping or
 * finishing the head clears its actions, coroutine and view, then starts the next entry. Pause,
 * Resume and ClearAll control the whole queue through static state.
 */
namespace Sh.Tutorial
{
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;

    using Sh.Settings;
    using Sh.UnityUI.Dialogs;
    using Sh.UnityUI.Tutorial;

    using UnityEngine;

    public class ScheduledTutorialEntity
    {
        public enum EnvironmentType
        {
            MainTutorial,
            SubTutorial,
        }

        public class EnvironmentSettings
        {
            public EnvironmentType EnvironmentType { get; private set; }
            public bool CanFailed { get; private set; }
            public bool IsDisableInputNeeded { get; private set; }
            public bool IsShadowNeeded { get; private set; }
            public bool IsClearAfterCompleteNeeded { get; private set; }

            /// <summary>
            /// Main tutorials cannot fail, block input, use a shadow and keep their view after
            /// completing; sub tutorials get the opposite of every flag.
            /// </summary>
            public EnvironmentSettings(EnvironmentType type)
            {
                EnvironmentType = type;
                CanFailed = EnvironmentType.MainTutorial != type;
                IsDisableInputNeeded = EnvironmentType.MainTutorial == type;
                IsShadowNeeded = EnvironmentType.MainTutorial == type;
                IsClearAfterCompleteNeeded = EnvironmentType.MainTutorial != type;
            }
        }

        /// <summary>
        /// Head of the queue and the only entry that is ever run or cleared; the other entries wait
        /// in the _next chain.
        /// </summary>
        private static ScheduledTutorialEntity _root;
        /// <summary>
        /// While set, Start does nothing; Resume clears it and starts the head.
        /// </summary>
        private static bool _isPaused;

        private readonly TutorialStep _step;
        private readonly EnvironmentSettings _environmentSettings;

        private ScheduledTutorialEntity _next;
        private readonly List<BaseTutorialAction> _currentActions;
        private readonly List<BaseTutorialAction> _completedActions;

        private TutorialViewController _tutorialView;
        /// <summary>
        /// Cached enumerator, so the same instance can later be passed to StopCoroutine; null when
        /// nothing is running.
        /// </summary>
        private IEnumerator _routinedProcess;

        public ScheduledTutorialEntity(TutorialStep tutorialStep, EnvironmentType environmentType)
        {
            _step = tutorialStep;
            _environmentSettings = new EnvironmentSettings(environmentType);
            _currentActions = new List<BaseTutorialAction>();
            _completedActions = new List<BaseTutorialAction>();

            if (_root == null)
            {
                _root = this;
            }
            else
            {
                if (EnvironmentType.MainTutorial == environmentType)
                {
                    // If the head is already a main tutorial, it is dropped and only its
                    // successors are kept. For example, M1→S1→S2 plus a new M2 gives M2→S1→S2, and
                    // S1→S2 plus M2 also gives M2→S1→S2.
                    ScheduledTutorialEntity headAndNext = EnvironmentType.MainTutorial == _root._environmentSettings.EnvironmentType
                        ? _root._next
                        : _root;
                    _root = this;
                    _root.AddScheduledTutorialToList(headAndNext);
                }
                else
                {
                    // Sub tutorials are appended to the tail and wait behind everything already
                    // queued.
                    _root.AddScheduledTutorialToList(this);
                }
            }
        }

        public static void Pause()
        {
            _isPaused = true;
        }

        public static void Resume()
        {
            _isPaused = false;

            if (_root != null)
            {
                _root.Start();
            }
        }

        /// <summary>
        /// Detaches the whole queue and clears the head, but _root still refers to the cleared
        /// entry.
        /// </summary>
        public static void ClearAll()
        {
            _isPaused = false;

            if (_root == null)
            {
                return;
            }

            _root._next = null;
            ClearRoot();
        }

        /// <summary>
        /// Like ClearRoot, it stops the actions and the coroutine and drops the rest of the queue,
        /// but it leaves the tutorial view and _root in place.
        /// </summary>
        public static void StopCoroutineWorkaround()
        {
            if (_root == null)
            {
                return;
            }

            _root._completedActions.Clear();
            foreach (BaseTutorialAction currentAction in _root._currentActions)
            {
                currentAction.Stop();
            }
            _root._currentActions.Clear();

            if (Game.Instance != null && _root._routinedProcess != null)
            {
                Game.Instance.StopCoroutine(_root._routinedProcess);
                _root._routinedProcess = null;
            }

            _root._next = null;
        }

        public static List<BaseTutorialAction> GetCurrentActions()
        {
            // Returns the head's live list rather than a copy, so callers see it change while the
            // coroutine runs.
            return _root == null ? new List<BaseTutorialAction>() : _root._currentActions;
        }

        public static EnvironmentSettings GetCurrentEnvironment()
        {
            return _root != null ? _root._environmentSettings : null;
        }

        public static bool IsSchedulingNow()
        {
            // A finished main tutorial keeps its view, so this stays true until it is cleared.
            return _root != null && (_root._routinedProcess != null || _root._tutorialView != null);
        }

        public static bool IsHideAnchoredUiObjectsNeeded()
        {
            if (!IsSchedulingNow())
            {
                return false;
            }

            if (EnvironmentType.MainTutorial == _root._environmentSettings.EnvironmentType)
            {
                return true;
            }

            // A sub tutorial needs anchored UI hidden only if one of its actions shows an NPC.
            foreach (TutorialActionsContainer substep in _root._step.SubstepsList)
            {
                foreach (TutorialAction action in substep.ActionsList)
                {
                    if (TutorialAction.Types.Type.TUTORIAL_SHOW_NPC == action.Type)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void Start()
        {
            // The IsSchedulingNow check refers to the head, not this entry, so a second entry
            // cannot start while the head runs or still holds a view.
            if (Main.Instance.Session.Tutorial.IsUnderAnyTutorial() ||
                Game.Instance == null ||
                IsSchedulingNow() ||
                _isPaused)
            {
                return;
            }

            // Hides an open chat and returns without starting, so Start must be called again
            // later.
            if (Game.IsOurNormalLocation() && Main.Instance.GuiManager.Chat.IsChatShowNow())
            {
                Main.Instance.GuiManager.Chat.HideChat();

                return;
            }

            if (Main.Instance.Session.NotificationMessages.IsShowingNow())
            {
                return;
            }

            if (Main.Instance.GuiManager.HasDialog<EnterCharacterNameDialog>())
            {
                return;
            }

            Game.Instance.StartCoroutine(CreateRoutinedProcess());
        }

        public void Stop()
        {
            if (ReferenceEquals(this, _root))
            {
                ClearRootAndTryStartNext();
            }
            else if (_root != null)
            {
                RemoveScheduledTutorialFromList(this);
            }
        }

        public IEnumerator CreateRoutinedProcess()
        {
            // Repeated calls hand out the same enumerator instead of restarting the step.
            return _routinedProcess ?? (_routinedProcess = RoutinedStep());
        }

        private static void ClearRoot()
        {
            if (_root == null)
            {
                return;
            }

            _root._completedActions.Clear();
            foreach (BaseTutorialAction currentAction in _root._currentActions)
            {
                currentAction.Stop();
            }
            _root._currentActions.Clear();

            if (Game.Instance != null && _root._routinedProcess != null)
            {
                Game.Instance.StopCoroutine(_root._routinedProcess);
                _root._routinedProcess = null;
            }

            if (_root._tutorialView != null)
            {
                Main.Instance.GuiManager.TutorialGui.StopTutorialView();
                _root._tutorialView = null;
            }
        }

        private static void ClearRootAndTryStartNext()
        {
            if (_root == null)
            {
                return;
            }

            ClearRoot();
            // Moves to the next entry even when that entry is null, which empties the queue.
            _root = _root._next;

            if (_root != null)
            {
                _root.Start();
            }
        }

        /// <summary>
        /// Walks from _root rather than from this, so it needs a non-null head.
        /// </summary>
        private void AddScheduledTutorialToList(ScheduledTutorialEntity tutorial)
        {
            ScheduledTutorialEntity entity = _root;
            while (entity._next != null)
            {
                entity = entity._next;
            }

            entity._next = tutorial;
        }

        /// <summary>
        /// Unlinks the first match found after the head; if the entry is not in the queue, nothing
        /// changes.
        /// </summary>
        private void RemoveScheduledTutorialFromList(ScheduledTutorialEntity tutorial)
        {
            ScheduledTutorialEntity entity = _root;
            while (entity._next != null)
            {
                if (ReferenceEquals(entity._next, tutorial))
                {
                    entity._next = entity._next._next;

                    break;
                }

                entity = entity._next;
            }
        }

        private IEnumerator RoutinedStep()
        {
            // The previous head loses its view reference, and starting any entry's coroutine makes
            // that entry the head.
            if (_root != null)
            {
                _root._tutorialView = null;
            }

            _root = this;
            _tutorialView = Main.Instance.GuiManager.TutorialGui.GetTutorialView() ?? Main.Instance.GuiManager.TutorialGui.BeginTutorialView();
            // Sub tutorials wait one frame before their first substep and let all UI elements take
            // input on every substep.
            if (!_environmentSettings.IsDisableInputNeeded)
            {
                yield return null;
            }

            foreach (TutorialActionsContainer substep in _step.SubstepsList)
            {
                if (_tutorialView == null)
                {
                    Stop();

                    yield break;
                }

                if (!_environmentSettings.IsDisableInputNeeded)
                {
                    TutorialViewInputFilter.AllowAllUiElements();
                }

                foreach (TutorialAction action in substep.ActionsList)
                {
                    BaseTutorialAction actionContainer = BaseTutorialAction.Create(action, _tutorialView, _environmentSettings.IsDisableInputNeeded, _environmentSettings.IsShadowNeeded);
                    // Actions that are already complete when created are never started or tracked.
                    if (!actionContainer.IsComplete())
                    {
                        _currentActions.Add(actionContainer);
                    }
                }
                foreach (BaseTutorialAction action in _currentActions)
                {
                    action.Start();
                }

                // Elapsed time restarts at zero for each substep and is what IsExpired is checked
                // against.
                float currentDuration = 0f;
                while (_currentActions.Any())
                {
                    // Failure, expiry and an open chat abort only tutorials that can fail; main
                    // tutorials wait until every action completes.
                    if (_environmentSettings.CanFailed &&
                        (_currentActions.Any(element => element.IsFailed() || element.IsExpired(currentDuration)) ||
                         (Game.IsOurNormalLocation() && Main.Instance.GuiManager.Chat.IsChatShowNow())))
                    {
                        Stop();

                        yield break;
                    }

                    foreach (BaseTutorialAction action in _currentActions)
                    {
                        if (action.IsComplete())
                        {
                            _completedActions.Add(action);
                        }
                    }

                    // Completed actions are collected first, then removed, then stopped, so the
                    // list is not changed while it is being enumerated.
                    _currentActions.RemoveAll(action => action.IsComplete());

                    foreach (BaseTutorialAction action in _completedActions)
                    {
                        action.Stop();
                    }
                    _completedActions.Clear();

                    yield return null;

                    currentDuration += Time.deltaTime;
                }

                if (ReferenceEquals(this, _root) && _tutorialView != null)
                {
                    _tutorialView.HideNpc();
                }
            }

            // Main tutorials stay at the head with their view after finishing, while sub tutorials
            // clear themselves and hand over to the next entry.
            _routinedProcess = null;
            if (ReferenceEquals(this, _root) && _root._environmentSettings.IsClearAfterCompleteNeeded)
            {
                ClearRootAndTryStartNext();
            }
        }
    }
}
