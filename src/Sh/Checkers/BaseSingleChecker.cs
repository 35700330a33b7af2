using System;
using Sh.UnityUI;

namespace Sh.Checkers
{
	public abstract class BaseSingleChecker : ISingleChecker
	{
		protected CheckerCase Owner;

		/// <summary>
		/// The dialogs that checkers show to explain a failed check.
		/// </summary>
		protected static GuiManager GuiManager
		{
			get { return Main.Instance.GuiManager; }
		}
        
		/// <summary>
		/// Subclasses put the actual test in InternalCheck; Owner links back to the case that holds
		/// this check.
		/// </summary>
		protected abstract bool InternalCheck();

		public abstract bool Check();

		public abstract string GetNotificationMessage();

		public abstract void ShowDialog(Action successCallback);

		public abstract bool HasDialog();

		public void SetOwnerCheckerCase(CheckerCase owner)
		{
			Owner = owner;
		}
	}
}
