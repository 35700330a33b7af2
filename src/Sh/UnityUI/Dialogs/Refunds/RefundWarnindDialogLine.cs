/*
 * Shows a single line of text in the refunds warning dialog.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Refunds
{
	public class RefundWarnindDialogLine : MonoBehaviour
	{
		// ===========================================================
		// Constants
		// ===========================================================

		// ===========================================================
		// Fields
		// ===========================================================

		[SerializeField] private Text _text;

		// ===========================================================
		// Constructors
		// ===========================================================

		// ===========================================================
		// Public Properties & Indexers
		// ===========================================================

		// ===========================================================
		// Public Methods
		// ===========================================================

		public void Init(string text)
		{
			// Replaces the label's text with the given string; the line's layout and style come
			// from the Text component set in the editor.
			_text.text = text;
		}
	}
}
