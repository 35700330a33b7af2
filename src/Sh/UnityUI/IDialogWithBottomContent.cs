/*
 * Declares a dialog that takes custom bottom content as a Transform and hides either at once or
 * not.
 */
using UnityEngine;

namespace Sh.UnityUI
{
	public interface IDialogWithBottomContent
	{
		void SetCustomContent(Transform content);

		void Hide(bool immediate);
	}
}
