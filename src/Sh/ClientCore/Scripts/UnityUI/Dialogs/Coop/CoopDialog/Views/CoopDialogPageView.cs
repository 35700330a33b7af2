using UnityEngine;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views
{
	/// <summary>
	/// Base class for coop dialog pages; subclasses set IsInitialized once they are bound, and
	/// CoopDialog uses it to choose between refreshing a page and creating its view model.
	/// </summary>
	public abstract class CoopDialogPageView : MonoBehaviour
	{
		public bool IsInitialized { get; protected set; }
		
		public abstract CoopDialogPageType GetPageType();
		
		public abstract void Refresh();
		
		public virtual bool IsBackgroundNeeded()
		{
			// Pages show the shared background unless they override this to return false.
			return true;
		}
	}
}
