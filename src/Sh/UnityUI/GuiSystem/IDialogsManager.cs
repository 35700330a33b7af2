using System;
using Sh.UnityUI.Screens;

namespace Sh.UnityUI.GuiSystem
{
	/// <summary>
	/// Shows and tracks active dialogs.
	/// </summary>
	public interface IDialogsManager
	{
		event Action<BaseDialog> OnShowDialog;
		event Action<BaseDialog> OnHideDialog;
		
		void CloseActiveDialogs();

		/// <summary>
		/// Возвращает true, если для такого диалога был вызван метод
		/// </summary>
		bool TryPerformActionOnActiveDialog<T>(Action<T> action)
			where T : class;

		bool HasActiveDialogs();

		T ShowDialog<T>() where T : BaseDialog;

		bool HasModalDialogs();

		/// <summary>
		/// Dialogs that pause the tutorial.
		/// </summary>
		bool HasStopsTutorDialogs();

		/// <summary>
		/// Handles the back button as a request to exit the game.
		/// </summary>
		void HandleBackAsExitGame();
	}

	/// <summary>
	/// Dialogs waiting to be shown.
	/// </summary>
	public interface IDialogsQueue
	{
		/// <summary>
		/// Проверяет, есть ли в очереди диалоги
		/// </summary>
		bool HasQueuedDialogs();

		/// <summary>
		/// Проверяет, есть ли в очереди такой диалог
		/// </summary>
		/// <typeparam name="T">Тип диалога</typeparam>
		bool HasQueuedDialog<T>()
			where T : BaseDialog;

		/// <summary>
		/// Показывает диалог из очереди
		/// </summary>
		/// <typeparam name="T">Тип диалога</typeparam>
		/// <param name="onShow">Колбэк с результирующим диалогом</param>
		void ShowQueuedDialog<T>(Action<BaseDialog> onShow = null)
			where T : BaseDialog;

		void RemoveDialogFromQueued<T>() where T : BaseDialog;
	}

	/// <summary>
	/// Read-only access to screens.
	/// </summary>
	public interface IScreenManager
	{
		event Action ActiveScreenChanged;

		T GetScreen<T>() where T : Sh.UnityUI.Screens.BaseScreen;

		bool HasScreen<T>() where T : BaseScreen;

		bool IsCurrentScreen<T>() where T : BaseScreen;
	}

	/// <summary>
	/// Screen manager that can also show and remove screens.
	/// </summary>
	public interface IMutableScreenManager : IScreenManager
	{
		T ShowScreen<T>() where T : BaseScreen;

		void RemoveScreen(BaseScreen screen);
	}

    public interface ITooltipsManager
    {
        T ShowTooltip<T>(GuiBase owner, UnityEngine.Vector3 position) where T : BaseTooltip;

        /// <summary>
        /// The given hide behaviour is used in place of the tooltip's own.
        /// </summary>
        T ShowTooltipWithOverridenBehaviour<T>(GuiBase owner, UnityEngine.Vector3 position, BaseTooltip.HideBehavior forcedHideBehavior)
            where T : BaseTooltip;
    }

    public interface IScreenMessagesManager
    {
        void ShowMessage(string text, UnityEngine.Color color);

        /// <summary>
        /// This overload takes no colour argument.
        /// </summary>
        void ShowMessage(string text);
    }

    /// <summary>
    /// Tutorial overlay; it is started with BeginTutorialView and ended with StopTutorialView.
    /// </summary>
    public interface ITutorialGuiManager
    {
        Tutorial.TutorialViewController BeginTutorialView();

        Tutorial.TutorialViewController GetTutorialView();

        void StopTutorialView();

        /// <summary>
        /// Whether input is allowed while the tutorial is running.
        /// </summary>
        bool IsTutorialInputAllow();
    }
}
