/*
 * Owns the single tutorial overlay view and a flag for whether tutorial input is allowed. Init
 * stores the dialogs manager and subscribes UpdateTutorialView to screen changes. Each change
 * recomputes the flag from the dialogs manager and raises the view to the last sibling.
 * BeginTutorialView creates the view once and, if it already exists, hides everything on it and
 * reuses it. StopTutorialView re-enables input and destroys the view. Init must run first, because
 * the flag checks use the dialogs manager.
 */
using Sh.Tutorial;
using Sh.UnityUI.Tutorial;
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI.GuiSystem
{
	public class TutorialGuiManager : ITutorialGuiManager
	{
		private TutorialViewController _tutorialView;
		private DialogsManager _dialogsManager;
		private bool _isTutorialInputAllow = true;
		
		public void Init(DialogsManager dialogsManager)
		{
			_dialogsManager = dialogsManager;
			Main.Instance.ScreenManager.ActiveScreenChanged += UpdateTutorialView;
		}

		public TutorialViewController BeginTutorialView()
		{
			if (_tutorialView != null)
			{
				Sh.Utils.Log.Logger.Warning("TutorialView is not null!");
				_tutorialView.HideAll();
				return _tutorialView;
			}
			_tutorialView = Main.Instance.GuiFactory.CreateGui<TutorialViewController>();
			_tutorialView.transform.SetParent(UIUtils.GuiHolder, false);
			_tutorialView.Init();
			_isTutorialInputAllow = AllDialogsAreNotAllowedInTutor();
			return _tutorialView;
		}

		public TutorialViewController GetTutorialView()
		{
			return _tutorialView;
		}

		public void StopTutorialView()
		{
			TutorialViewInputFilter.EnableInput();
			// Input is re-enabled and the flag cleared even when no view exists.
			_isTutorialInputAllow = false;
			if (_tutorialView == null)
				return;
			_tutorialView.Shutdown();
			GameObject.Destroy(_tutorialView.gameObject);
			_tutorialView = null;
		}

		public bool IsTutorialInputAllow()
		{
			var environmentSettings = ScheduledTutorialEntity.GetCurrentEnvironment();
			// The current environment can allow input outright when it doesn't need input
			// disabled; otherwise the stored flag decides.
			if (environmentSettings != null && !environmentSettings.IsDisableInputNeeded)
				return true;
			return _isTutorialInputAllow;
		}

		public void UpdateTutorialView()
		{
			if (_tutorialView != null && AllDialogsAreNotAllowedInTutor())
			{
				_isTutorialInputAllow = true;
				_tutorialView.transform.SetAsLastSibling();
			}
			else
			{
				_isTutorialInputAllow = false;
			}
		}

		private bool AllDialogsAreNotAllowedInTutor()
		{
			return _dialogsManager.AllDialogsAreNotAllowedInTutor();
		}

		public bool DisableInputNeeded()
		{
			return _tutorialView != null && _tutorialView.IsDisableInputNeeded;
		}
	}
}
