/*
 * Wraps a TourneyToggle for callers. Clicking flips the side with animation, and Changed fires
 * whenever the toggle reports that its animation or drag has ended; the subscription exists only
 * while this object is enabled.
 */
using System;
using Sh.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneySlider : MonoBehaviour
	{
		public event Action Changed;

		[SerializeField] private TourneyToggle _toggle;

		/// <summary>
		/// Moves without a tween, so Changed is not raised.
		/// </summary>
		public void SetOnLeftSideImmediately(bool value)
		{
			_toggle.SetOnLeftSideImmediately(value);
		}

		public bool IsOnLeftSide()
		{
			return _toggle.IsOnLeft;
		}

		public void OnClicked()
		{
			_toggle.SetOnLeftSide(!_toggle.IsOnLeft);
		}

		private void OnEnable()
		{
			_toggle.OnAnimationEnd += OnToggleAnimationEnd;
		}

		private void OnDisable()
		{
			_toggle.OnAnimationEnd -= OnToggleAnimationEnd;
		}

		private void OnToggleAnimationEnd()
		{
			if (Changed != null)
			{
				Changed();
			}
		}
	}
}
