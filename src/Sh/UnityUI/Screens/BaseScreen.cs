/*
 * Base class for screens run by a ScreenManager. BaseInit must come first; it stores the manager
 * and activates the screen. Hide deactivates the screen, closes any tooltip and asks the manager
 * to drop it. Subclasses decide caching and back handling, and the virtual defaults request no
 * blur camera and safe fields on both axes.
 */
using UnityEngine;
using Sh.Utils.Log;
using Sh.UnityUI.GuiSystem;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.Screens
{
	public abstract class BaseScreen : GuiBase
	{
		private ScreenManager _manager;
		private bool _isActive;
		
		public abstract bool ShouldBeCached();
		public abstract void HandleBack();

		public void BaseInit(ScreenManager manager)
		{
			_manager = manager;
			gameObject.SetActive(true);
			_isActive = true;
		}

		public void Hide()
		{
			// A second Hide only logs, so the manager is asked to remove the screen just once.
			if (_isActive == false)
			{
				Log.Logger.Error("BaseScreen.Hide while not active");
				return;
			}
			_isActive = false;
			HideTooltip();
			gameObject.SetActive(false);
			
			if (_manager != null)
			{
				_manager.RemoveScreen(this);
			}
			else
			{
				Log.Logger.Error("BaseScreen.Hide no system");
			}
		}

		public virtual Camera GetCameraForBlurredBackground()
		{
			return null;
		}

		public virtual bool ShouldHaveHorizontalScreenSafeFields()
		{
			return true;
		}

		public virtual bool ShouldHaveVerticalScreenSafeFields()
		{
			return true;
		}
	}
}
