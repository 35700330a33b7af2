/*
 * Controls a notification panel whose visibility is the Animator's "Hidden" bool. Show and Hide
 * set that bool, IsFullyHidden also waits until layer 0 has finished its transition, and Destroy
 * can hide first and then remove the object after a delay.
 */
namespace Sh.UnityUI.Dialogs.Tourney.NotificationPanel
{
	using System;

	using UnityEngine;

	using UnityUI.GuiSystem;

	public class TourneyNotificationPanel : MonoBehaviour
	{
		[SerializeField]
		private UnityEngine.UI.Text _text;
		[SerializeField]
		private Animator _animator;

		private const string AnimatorHiddenParameter = "Hidden";

		public event Action Clicked;

		public void Show()
		{
			this._animator.SetBool(AnimatorHiddenParameter, false);
		}

		public void SetText(string value)
		{
			this._text.text = value;
		}

		public void Hide()
		{
			this._animator.SetBool(AnimatorHiddenParameter, true);
		}

		public bool IsFullyHidden()
		{
			return this._animator.GetBool(AnimatorHiddenParameter) && !this._animator.IsInTransition(0);
		}

		public void Destroy(bool immediately)
		{
			// When not immediate, the panel is hidden first and destroyed one second later, which
			// gives the Hidden transition time to play.
			if (!immediately)
			{
				this.Hide();
			}
			Destroy(this.gameObject, immediately ? 0 : 1);
		}

		public void OnClick()
		{
			if (this.Clicked != null)
			{
				this.Clicked();
			}
		}
	}
}
