/*
 * A MonoBehaviour that builds the screen, dialog, dialog queue, tooltip, screen message, tutorial
 * GUI and chat managers, links them together in Awake using the references set on the component,
 * and then serves them through its interfaces, mostly by passing calls straight through. The
 * screen manager and the dialogs manager share one GuiHoldersPool. Dialog show and hide events
 * from the dialogs manager are raised again as this component's own events. The Escape key is
 * handled by the tutorial first, then tooltips, then dialogs, then screens.
 */
using System;
using Sh.UI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using UI.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    public class GuiManager : MonoBehaviour, IGuiManager, IDialogsManager, IScreenMessagesManager, ITooltipsManager {
        /// <summary>
        /// These references are assigned in the Unity inspector; Awake hands them to the managers,
        /// so they must be set before the component wakes.
        /// </summary>
        [SerializeField] private DialogBackground _dialogBackground;
        [SerializeField] private TextSetter _messagePrefab;
        [SerializeField] private Canvas _messageCanvas;
        [SerializeField] private BlurredBackgroundDisplay _blurredBackground;
        [SerializeField] private DisconnectDisplay _disconnectDisplay;
        [SerializeField] private StyleController _styleController;
        [SerializeField] private RectTransform _dialogHolderPrefab;
        [SerializeField] private RectTransform _universalChatHolder;
        
        public event Action<BaseDialog> OnShowDialog;

        public event Action<BaseDialog> OnHideDialog;

        /// <summary>
        /// The managers exist as soon as the component is constructed but are only given their
        /// dependencies in Awake, so they should not be called before it runs.
        /// </summary>
        private readonly ScreenManager _screenManager = new ScreenManager();
        private readonly DialogsManager _dialogsManager = new DialogsManager();
        private readonly DialogsQueue _dialogsQueue = new DialogsQueue();
        private readonly TooltipsManager _tooltipsManager = new TooltipsManager();
        private readonly ScreenMessagesManager _screenMessagesManager = new ScreenMessagesManager();
        private readonly TutorialGuiManager _tutorialGuiManager = new TutorialGuiManager();
        private readonly ChatManager _chatManager = new ChatManager();

        public IDialogsQueue DialogsQueue => _dialogsQueue;
        public ITutorialGuiManager TutorialGui => _tutorialGuiManager;
        public IBlurredBackgroundDisplay BlurredBackground => _blurredBackground;
        public IStyleController Styles => _styleController;
        public IChatManager Chat => _chatManager;

        public GuiSystem.IMutableScreenManager ScreenManager => _screenManager;

        private void Awake() {
            // The dialogs manager gets the same pool as the screen manager, so both take their
            // holder instances from one source.
            var guiPool = new GuiHoldersPool(_dialogHolderPrefab);
            
            _screenManager.Init(guiPool);
            _tutorialGuiManager.Init(_dialogsManager);
            _screenMessagesManager.Init(_messagePrefab, _messageCanvas);
            _dialogsManager.Init(_dialogBackground, _tooltipsManager, _tutorialGuiManager, _screenManager, guiPool, _blurredBackground);
            _dialogsQueue.Init(_dialogsManager);
            _chatManager.Init(_universalChatHolder);
            
            // The lambdas read OnShowDialog and OnHideDialog when the inner event fires, so
            // handlers added after Awake are still called, and having no handlers is allowed.
            _dialogsManager.OnShowDialog += dialog => OnShowDialog?.Invoke(dialog);
            _dialogsManager.OnHideDialog += dialog => OnHideDialog?.Invoke(dialog);
        }

        protected void Update() {
            // Unity also reports the Android back button as KeyCode.Escape.
            if (Input.GetKeyDown(KeyCode.Escape)) {
                HandleBackButton();
            }
        }

        /// <summary>
        /// Open dialogs are closed first, then the queue is emptied so waiting dialogs are dropped
        /// too, and screens are unloaded last.
        /// </summary>
        public void CloseAndUnloadAll() {
            GuiLogger.Instance.CloseAndUnloadAllBegin();
            
            _dialogsManager.CloseAndUnloadAll();
            _dialogsQueue.Clear();
            _screenManager.CloseAndUnloadAll();
        }

        public void CloseActiveDialogs() =>
            _dialogsManager.CloseActiveDialogs();

        public void ShowMessage(string text) =>
            _screenMessagesManager.ShowMessage(text);

        public void ShowMessage(string text, Color color) =>
            _screenMessagesManager.ShowMessage(text, color);
        
        public bool TryPerformActionOnActiveDialog<T>(Action<T> action) where T : class =>
            _dialogsManager.TryPerformActionOnActiveDialog(action);

        public bool HasDialog<T>() where T : BaseDialog {
            // A dialog counts if it is open or still waiting in the queue.
            return _dialogsManager.HasActiveDialog<T>() || _dialogsQueue.HasQueuedDialog<T>();
        }

        public bool HasActiveDialogs() => _dialogsManager.HasActiveDialogs();

        public bool HasModalDialogs() => _dialogsManager.HasModalDialogs();
        
        public bool HasStopsTutorDialogs() => _dialogsManager.HasStopsTutorDialogs();
        
        public T ShowDialog<T>() where T : BaseDialog {
            return _dialogsManager.ShowDialog<T>();
        }

        public bool HasQueuedDialogs() => _dialogsQueue.HasQueuedDialogs();

        public void ShowQueuedDialog<T>(Action<BaseDialog> onShow = null) where T : BaseDialog =>
            _dialogsQueue.ShowQueuedDialog<T>(onShow);

        public bool IsCurrentScreen<T>() where T : Screens.BaseScreen => _screenManager.IsCurrentScreen<T>();

        public T ShowTooltip<T>(GuiBase owner, Vector3 position) where T : BaseTooltip
            => _tooltipsManager.ShowTooltip<T>(owner, position);

        public T ShowTooltipWithOverridenBehaviour<T>(GuiBase owner, Vector3 position,
            BaseTooltip.HideBehavior forcedHideBehavior) where T : BaseTooltip {
            return _tooltipsManager.ShowTooltipWithOverridenBehaviour<T>(owner, position, forcedHideBehavior);
        }

        [CalledFromUnity]
        public void PointerDown(UnityEngine.EventSystems.BaseEventData eventData) {
            // Clicks are ignored while the tutorial asks for input to be disabled.
            if (_tutorialGuiManager.DisableInputNeeded()) {
                return;
            }

            _dialogsManager.OnPointerDown();
        }

        public void HandleBackAsExitGame() =>
            _dialogsManager.HandleBackAsExitGame();

        public IDisconnectDisplay DisconnectDisplay => _disconnectDisplay;

        private void HandleBackButton() {
            GuiLogger.Instance.HandleBackButtonBegin();
            
            // While a tutorial view is present, the usual chain is skipped. Back does nothing if a
            // dialog other than the exit-game dialog is open. Otherwise it goes to the exit-game
            // handling.
            if (_tutorialGuiManager.GetTutorialView()) {
                if (_dialogsManager.HasActiveDialogs() && !_dialogsManager.HasExitGameDialog())
                    return;
                
                HandleBackAsExitGame();
                
                return;
            }
            
            // Each handler returns true when it used the press, which ends the chain. Tooltips go
            // first, then dialogs, and the screen manager only gets the press if neither used it.
            if (_tooltipsManager.HandleBackButton())
                return;
            
            if (_dialogsManager.HandleBackButton())
                return;
            
            _screenManager.HandleBack();
        }
        
        public LoadingScreen ShowLoadingScreen() {
            GuiLogger.Instance.ShowLoadingScreen();
            
            var gui = Main.Instance.GuiFactory.CreateGui<LoadingScreen>();
            // With worldPositionStays set to false the screen keeps its local layout under the
            // holder. Making it the last sibling draws it above the holder's other children.
            gui.transform.SetParent(UIUtils.GuiHolder, false);
            gui.transform.SetAsLastSibling();

            return gui;
        }
    }
}
