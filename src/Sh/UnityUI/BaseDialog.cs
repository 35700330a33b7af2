using System;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// Base of every dialog. DialogsManager shows it (BaseInit) and removes it once Hide has run;
	/// the virtual queries tell the manager how to stack, shade and close it.
	/// </summary>
	public class BaseDialog : GuiBase
	{
		private DialogsManager _manager;
		private GuiAnimation _animation;
		private bool _destroyOnReload;
		private Action _closeCallbacks;

		/// <summary>
		/// True from the first Hide until the dialog is removed.
		/// </summary>
		public bool IsHideNow { get; private set; }

		public virtual bool AllowedInTutor
		{
			get { return false; }
		}

		public virtual bool StopsTutor
		{
			get { return false; }
		}

		/// <summary>
		/// Whether hiding this dialog fails a tutorial arrow navigation.
		/// </summary>
		public virtual bool FailArrowNavigation
		{
			get { return true; }
		}

		public virtual void BaseInit(DialogsManager manager)
		{
			_manager = manager;
			IsHideNow = false;
			gameObject.SetActive(true);
			Show();
		}

		/// <summary>
		/// Plays the opening animation when the prefab has one.
		/// </summary>
		protected virtual void Show()
		{
			_animation = GetComponent<GuiAnimation>();
			if (_animation != null)
				_animation.AnimateShow();
		}

		/// <summary>
		/// Closes tooltips, plays the closing animation unless immediate, then hands the dialog back
		/// to its manager. A second call while hiding does nothing.
		/// </summary>
		public virtual void Hide(bool immediate = false)
		{
			if (IsHideNow || _destroyOnReload)
				return;
			IsHideNow = true;
			HideTooltip();

			if (!immediate && _animation != null && gameObject.activeInHierarchy)
				_animation.AnimateHide(Remove);
			else
				Remove();
		}

		/// <summary>
		/// Runs once the dialog has been hidden; a null callback is ignored.
		/// </summary>
		public void AddCloseCallback(Action callback)
		{
			_closeCallbacks += callback;
		}

		/// <summary>
		/// Hands the close callbacks over to the caller: this dialog no longer runs them.
		/// </summary>
		public Action MoveCloseCallbacks()
		{
			Action callbacks = _closeCallbacks;
			_closeCallbacks = null;
			return callbacks;
		}

		private void Remove()
		{
			Action callbacks = MoveCloseCallbacks();
			if (_manager != null)
				_manager.RemoveDialog(this);
			else
				Destroy(gameObject);
			if (callbacks != null)
				callbacks();
		}

		/// <summary>
		/// The dialog is being destroyed with the whole GUI; Hide no longer reaches the manager.
		/// </summary>
		public void MarkDestroyOnReload()
		{
			_destroyOnReload = true;
		}

		public bool AnimInProgress()
		{
			return _animation != null && _animation.AnimInProgress();
		}

		/// <summary>
		/// Back closes the dialog unless it is modal.
		/// </summary>
		public virtual void HandleBack()
		{
			if (!IsModal())
				Hide(false);
		}

		public virtual bool IsHandleBackForbidden()
		{
			return false;
		}

		public virtual bool IsModal()
		{
			return false;
		}

		public virtual bool ShouldHidePreviousGui()
		{
			return false;
		}

		public virtual bool ShadowBackgroundNeeded()
		{
			return true;
		}

		public virtual DialogBackgroundType GetShadowBackgroundType()
		{
			return ShadowBackgroundNeeded() ? DialogBackgroundType.Default : DialogBackgroundType.Transparent;
		}

		public virtual bool IsNeedBackgroundClickHandler()
		{
			return true;
		}

		public virtual bool ShouldBeClosedByClickOutside()
		{
			return IsNeedBackgroundClickHandler();
		}

		public virtual bool ShouldCloseChat()
		{
			return false;
		}

		/// <summary>
		/// A full-screen dialog, before which the chat gives way.
		/// </summary>
		public bool IsFoolScreenWindow()
		{
			return ShouldCloseChat();
		}

		public virtual bool ShouldHideBlurredBackgroundImmediately()
		{
			return false;
		}

		public virtual bool ShouldHaveHorizontalScreenSafeFields()
		{
			return true;
		}

		public virtual bool ShouldHaveVerticalScreenSafeFields()
		{
			return true;
		}

		public virtual Vector3 CorrectTooltipPosition(Vector3 position)
		{
			return position;
		}
	}
}
