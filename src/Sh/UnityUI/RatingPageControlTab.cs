/*
 * Styles a tab on the rating page with its own text and outline colors for the active and inactive
 * states. It can show either its text or its icon and passes a count on to an optional counter.
 */
using Sh.UnityUI.Screens;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class RatingPageControlTab : PageControlTab
	{
		// ===========================================================
		// Constants
		// ===========================================================

		// ===========================================================
		// Fields
		// ===========================================================

		[SerializeField] private Color         _activeTextColor;
		[SerializeField] private Color         _activeTextOutlineColor;
		[SerializeField] private Color         _nonActiveTextColor;
		[SerializeField] private Color         _nonActiveTextOutlineColor;
		/// <summary>
		/// Optional; when it is not set, only the text color changes.
		/// </summary>
		[SerializeField] private Outline       _outline;
		[SerializeField] private MainScreenCounter _counter;

		// ===========================================================
		// Constructors
		// ===========================================================

		// ===========================================================
		// Public Properties & Indexers
		// ===========================================================

		// ===========================================================
		// Public Methods
		// ===========================================================

		public override void Activate()
		{
			base.Activate();

			text.color = _activeTextColor;
			if (_outline != null)
			{
				// A fully transparent active outline color turns the outline off instead of
				// drawing an invisible one.
				if (_activeTextOutlineColor.a == 0)
					_outline.enabled = false;
				else
				{
					_outline.enabled = true;
					_outline.effectColor = _activeTextOutlineColor;
				}
			}
		}

		public override void Deactivate()
		{
			base.Deactivate();

			text.color = _nonActiveTextColor;
			if (_outline != null)
			{
				// A fully transparent inactive outline color turns the outline off in the same
				// way.
				if (_nonActiveTextOutlineColor.a == 0)
					_outline.enabled = false;
				else
				{
					_outline.enabled = true;
					_outline.effectColor = _nonActiveTextOutlineColor;
				}
			}
		}

		public void SetTextActive()
		{
			SetActiveElement(true);
		}

		public void SetIconActive()
		{
			SetActiveElement(false);
		}

		/// <summary>
		/// Text and icon are shown one at a time, and the null checks allow tabs that have only one
		/// of them.
		/// </summary>
		private void SetActiveElement(bool textActive)
		{
			if (text != null)
				text.gameObject.SetActive(textActive);

			if (icon != null)
				icon.gameObject.SetActive(!textActive);
		}

		public void SetCount(int count)
		{
			// A tab without a counter ignores the count.
			if (_counter != null)
				_counter.SetCount(count);
		}
	}
}
