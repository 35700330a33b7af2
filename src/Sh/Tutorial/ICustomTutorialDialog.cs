/*
 * Declares a dialog tutorial with a start call, a completion check and an input handler that takes
 * a GameObject.
 */
using UnityEngine;

namespace Sh.Tutorial
{
	public interface ICustomTutorialDialog
	{
		void StartTutorial();

		bool IsComplete();

		void OnInput(GameObject ui);
	}
}
