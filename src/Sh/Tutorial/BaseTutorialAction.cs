/*
 * Turns a tutorial action from settings into a concrete step object and holds the setup that every
 * step shares: the view controller, whether input is blocked, and whether a shadow is drawn.
 * Create picks the subclass by action type, then fills the private action and the three setup
 * fields. SetEnvironment can later overwrite those three fields. Subclasses use the protected
 * helpers to allow specific UI or location objects and to point arrows, and the allow-helpers act
 * only while input blocking is on. Start pushes the input state to the view before the subclass
 * hook runs, and Stop runs its hook first and then works the state out again.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Tutorial;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;

#endregion

namespace Sh.Tutorial
{
    /// <summary>
    /// Base for one tutorial step. Create builds the step, then Start and Stop wrap the subclass
    /// hooks with input-blocking setup and restore.
    /// </summary>
    public abstract class BaseTutorialAction
    {
        /// <summary>
        /// Set only in Create, after the subclass constructor has run; Type and IsExpired
        /// dereference it, so they throw on a step whose _action was never assigned.
        /// </summary>
        private TutorialAction _action;
        /// <summary>
        /// May be null: the UI arrow helper and the refresh methods then skip their work, but
        /// ShowArrowOnLocationElement does not.
        /// </summary>
        protected TutorialViewController _tutorialView;
        /// <summary>
        /// Read through the virtual IsDisableInputNeeded by DisableInput, AllowUiElements and
        /// AllowLocationElements, so an override changes all three at once.
        /// </summary>
        protected bool _isDisableInputNeeded;
        /// <summary>
        /// Forwarded to every FocusUi and FocusObject call made by the helpers.
        /// </summary>
        protected bool _isShadowNeeded;

        /// <summary>
        /// Empty; all state is assigned by Create once the subclass object exists.
        /// </summary>
        protected BaseTutorialAction()
        {

        }

        /// <summary>
        /// Reports the settings type, not the subclass chosen; an unmapped type gets
        /// TutorialActionNotImplemented but still reports its own type here.
        /// </summary>
        public TutorialAction.Types.Type Type
        {
            get
            {
                return _action.Type;
            }
        }

        /// <summary>
        /// Runs after PrepareStart has pushed the input flag to the view.
        /// </summary>
        protected abstract void OnStart();
        /// <summary>
        /// Runs before Stop refreshes the view's input state.
        /// </summary>
        protected abstract void OnStop();

        public abstract bool IsComplete();

        /// <summary>
        /// While any current action shows an NPC, input stays blocked whatever the caller asked
        /// for.
        /// </summary>
        private static bool IsDisableInputNeeded(TutorialAction action, bool defaultDisableInput)
        {
            // Example: a CLICK_UI action created with disableInput false still blocks input if any
            // current scheduled action is SHOW_NPC.
            return defaultDisableInput ||
                   action.Type == TutorialAction.Types.Type.TUTORIAL_SHOW_NPC ||
                   ScheduledTutorialEntity.GetCurrentActions().Any(element => element.Type == TutorialAction.Types.Type.TUTORIAL_SHOW_NPC);
        }

        /// <summary>
        /// Each handled type maps to one subclass. FORCE_UPGRADE passes an extra true to its
        /// constructor, and START_CUSTOM_DIALOG_TUTORIAL is built without the action, though
        /// _action is still set below. An unmapped type logs an error and returns a placeholder
        /// step rather than throwing.
        /// </summary>
        public static BaseTutorialAction Create(TutorialAction action, TutorialViewController tutorialView = null, bool disableInput = true, bool isShadowNeeded = true)
        {
            BaseTutorialAction tutorialAction;
            switch (action.Type)
            {
                case TutorialAction.Types.Type.TUTORIAL_SHOW_NPC:
                    tutorialAction = new TutorialActionShowNpc(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_CLICK_UI:
                    tutorialAction = new TutorialActionClickUI(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_CLICK_UNIT:
                    tutorialAction = new TutorialActionClickUnit(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_DRAG_UNIT:
                    tutorialAction = new TutorialActionDragUnit(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_EQUIP_UNIT:
                    tutorialAction = new TutorialActionEquipUnit(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_CLICK_ROOM:
                    tutorialAction = new TutorialActionClickRoom(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_SHOW_ARROW_UI:
                    tutorialAction = new TutorialActionShowArrowUI(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_SHOW_ARROW_UNIT:
                    tutorialAction = new TutorialActionShowArrowUnit(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_SHOW_ARROW_ROOM:
                    tutorialAction = new TutorialActionShowArrowRoom(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_FORCE_UPGRADE:
                    tutorialAction = new TutorialActionForceUpgrade(action, true);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_WAIT_CLOSE_ALL_WINDOWS:
                    tutorialAction = new TutorialActionWaitCloseAllWindows(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_BUY_SHOP_GOOD:
                    tutorialAction = new TutorialActionBuyShopGood(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_OPEN_CHEST:
                    tutorialAction = new TutorialActionOpenChest(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_START_MAIN_TUTORIAL_BATTLE:
                    tutorialAction = new TutorialActionStartMainTutorialBattle(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_START_MAIN_TUTORIAL_LOCATION:
                    tutorialAction = new TutorialActionStartMainTutorialLocation(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_GO_TO_PVE:
                    tutorialAction = new TutorialActionGoToPvE(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_GO_TO_AVAILABLE_BATTLE:
                    tutorialAction = new TutorialActionGoToAvailableBattle(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_SHOW_CUSTOM_ROOM:
                    tutorialAction = new TutorialActionShowArrowCustomRoom(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_SHOW_UNIT_IN_CUSTOM_ROOM:
                    tutorialAction = new TutorialActionShowArrowUnitInCustomRoom(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_UPGRADE_CUSTOM_ROOM:
                    tutorialAction = new TutorialActionUpgradeCustomRoom(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_CAMERA_TWEEN_TO:
                    tutorialAction = new TutorialActionCameraTweenTo(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_DRAG_QUEUED_UNIT:
                    tutorialAction = new TutorialActionDragQueuedUnit(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_SHOW_ARROW_ON_LOCATION_OBJECT:
                    tutorialAction = new TutorialActionShowArrowOnLocationObject(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_CLAIM_QUEST_REWARD:
                    tutorialAction = new TutorialActionClaimQuestReward(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_OPEN_UNIT_INFO:
                    tutorialAction = new TutorialActionOpenUnitInfo(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_SCROLL_TO_UI_ELEMENT:
                    tutorialAction = new TutorialActionScrollToUiElement(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_DIALOG_WAIT_TO_FINISH:
                    tutorialAction = new TutorialActionDialogWaitToFinish(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_CHANGE_GAME_STATE:
                    tutorialAction = new TutorialActionChangeGameState(action);
                    break;
                case TutorialAction.Types.Type.TUTORIAL_START_CUSTOM_DIALOG_TUTORIAL:
                    tutorialAction = new TutorialActionStartCustomDialogTutorial();
                    break;
                case TutorialAction.Types.Type.TUTORIAL_SWIPE_GLOBAL_MAP:
                    tutorialAction = new TutorialActionSwipeGlobalMap(action);
                    break;
                default:
                    tutorialAction = new TutorialActionNotImplemented();
                    Utils.Log.Logger.Error("Can't find implementation for tutorial action type " + action.Type);
                    break;
            }

            // Subclass constructors run before this line, so inside them the base field is still
            // null and only their action parameter is available.
            tutorialAction._action = action;
            // The main tutorial battle step gets no view, so its arrow and refresh helpers do
            // nothing unless SetEnvironment supplies one later.
            if (action.Type != TutorialAction.Types.Type.TUTORIAL_START_MAIN_TUTORIAL_BATTLE)
            {
                tutorialAction._tutorialView = tutorialView;
            }
            // Computed once here; NPC actions scheduled later do not change it unless
            // SetEnvironment is called.
            tutorialAction._isDisableInputNeeded = IsDisableInputNeeded(action, disableInput);
            tutorialAction._isShadowNeeded = isShadowNeeded;
            return tutorialAction;
        }

        /// <summary>
        /// Example: with MaxDurationSec 10, elapsed 10.5 expires but exactly 10 does not, since the
        /// test is strictly greater.
        /// </summary>
        public bool IsExpired(float elapsedTime)
        {
            // A missing or non-positive max duration means the step never expires.
            return _action.HasMaxDurationSec && _action.MaxDurationSec > 0 && elapsedTime > _action.MaxDurationSec;
        }

        /// <summary>
        /// Virtual so a step can block or free input regardless of the stored flag.
        /// </summary>
        public virtual bool IsDisableInputNeeded()
        {
            return _isDisableInputNeeded;
        }

        /// <summary>
        /// Nothing happens when blocking is off, so steps can call this unconditionally.
        /// </summary>
        protected void DisableInput()
        {
            if (IsDisableInputNeeded())
            {
                TutorialViewInputFilter.DisableInput();
            }
        }

        protected IGuiManager GetGuiManager()
        {
            return Main.Instance.GuiManager;
        }

        /// <summary>
        /// Allowed names only matter while input is blocked, so the filter is left untouched
        /// otherwise.
        /// </summary>
        protected void AllowUiElements(List<string> uiElements)
        {
            if (IsDisableInputNeeded())
            {
                TutorialViewInputFilter.AllowUiElements(uiElements);
            }
        }

        protected void ShowArrowOnUiElement(string uiGameObjectName, ArrowOrientation arrowOrientation, float arrowScale = 1)
        {
            // Delegates with a zero offset.
            ShowArrowOnUiElement(uiGameObjectName, arrowOrientation, Vector2.zero, arrowScale);
        }

        protected void ShowArrowOnUiElement(string uiGameObjectName, ArrowOrientation arrowOrientation, Vector2 offset, float arrowScale = 1)
        {
            // Without a view the call is skipped silently, which is always the case for a main
            // tutorial battle step built by Create.
            if (_tutorialView != null)
            {
                _tutorialView.FocusUi(uiGameObjectName, arrowOrientation, _isShadowNeeded, offset, arrowScale);
            }
        }

        protected void AllowLocationElements(List<string> locationElements, bool allowDrag = false)
        {
            // Also skipped when no Game instance exists; allowDrag is passed on only together with
            // the list.
            if (IsDisableInputNeeded() && Game.Instance != null)
            {
                Game.Instance.TouchHandler.SetAllowedInputObjects(locationElements, allowDrag);
            }
        }

        /// <summary>
        /// Unlike the UI variant, this does not check for a view and throws if none is set.
        /// </summary>
        protected void ShowArrowOnLocationElement(string sceneGameObjectName, ArrowOrientation arrowOrientation, Vector3Float offset = null)
        {
            // Arrow scale is fixed at 1 here, while the UI variant takes it as a parameter.
            _tutorialView.FocusObject(sceneGameObjectName, arrowOrientation, _isShadowNeeded, 1, offset);
        }

        /// <summary>
        /// Default ignores input; steps that react to clicks override it.
        /// </summary>
        public virtual void OnInput(GameObject ui)
        {
        }

        /// <summary>
        /// Default ignores selection.
        /// </summary>
        public virtual void OnSelect(ISelectable selectable)
        {
        }

        /// <summary>
        /// A step never fails unless a subclass overrides this.
        /// </summary>
        public virtual bool IsFailed()
        {
            return false;
        }

        public void Start()
        {
            // The view's blocking state is applied first, so OnStart already runs with it in
            // place.
            PrepareStart();
            OnStart();
        }

        private void PrepareStart()
        {
            if (_tutorialView != null)
            {
                // Uses the stored field, not the virtual IsDisableInputNeeded, so an override does
                // not affect this refresh.
                _tutorialView.RefreshDisableInput(_isDisableInputNeeded);
            }
        }

        public void Stop()
        {
            OnStop();

            // After the step ends, the blocking rule comes from the current scheduled environment
            // if there is one, otherwise from this step's own flag.
            RefreshTutorialViewInput();
        }

        /// <summary>
        /// Protected so subclasses can apply the input rule again in the middle of a step; it does
        /// nothing without a view.
        /// </summary>
        protected void RefreshTutorialViewInput()
        {
            if (_tutorialView == null)
            {
                return;
            }

            ScheduledTutorialEntity.EnvironmentSettings environment = ScheduledTutorialEntity.GetCurrentEnvironment();
            // Like PrepareStart, the fallback reads the field rather than the virtual method.
            _tutorialView.RefreshDisableInput(environment != null ? environment.IsDisableInputNeeded : _isDisableInputNeeded);
        }

        /// <summary>
        /// Empty hook; the base class does nothing with the request.
        /// </summary>
        public virtual void OnPrepareTutorialDependedGameRequest(GameRequest request)
        {
            
        }

        /// <summary>
        /// Overwrites all three fields directly, without the NPC rule that Create applies, and does
        /// not refresh the view; that waits for the next Start, Stop or RefreshTutorialViewInput
        /// call.
        /// </summary>
        public void SetEnvironment(TutorialViewController tutorialView, bool disableInput, bool shadowNeeded)
        {
            _tutorialView = tutorialView;
            _isDisableInputNeeded = disableInput;
            _isShadowNeeded = shadowNeeded;
        }
    }
}
