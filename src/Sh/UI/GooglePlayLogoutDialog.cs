/*
 * Runs the logout callback given to Init, if any, on exit click, then hides.
 */
using System;
using Sh.UnityUI;

namespace Sh.UI
{ 
	public class GooglePlayLogoutDialog : BaseDialog
	{
		private Action _logout;

		public void Init(Action logout)
		{
			_logout = logout;
		}

		public void OnExitButtonClick()
		{
			if (_logout != null)
			{
				_logout.Invoke();
			}	
			Hide();
		}
	}
}
