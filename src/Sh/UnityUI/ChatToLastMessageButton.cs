/*
 * Fades a jump-to-latest button over the chat carousel and smooth-scrolls to the list's index-0
 * message when clicked. Each frame, Update works out whether that message is off screen while no
 * smooth scroll is running. SetVisibility acts only when this target changes, and a stored
 * coroutine then moves the CanvasGroup alpha toward it. OnEnable restarts the stored coroutine,
 * since Unity stops coroutines when an object is disabled. Init must provide the carousel before
 * Update runs.
 */
using Sh.ServerInteraction;

namespace Sh.UnityUI
{
	using System.Collections;

	using UnityEngine;
	using UnityEngine.UI;

	public class ChatToLastMessageButton : MonoBehaviour
	{
		[SerializeField]
		private CanvasGroup _canvas;

		[SerializeField]
		private Button _button;

		[SerializeField]
		private Animator _flashEffectAnimator;

		private ChatCarousel _carousel;

		private ChatType _currentChatType;

		private IEnumerator _changeVisibilityRoutined;
		
		/// <summary>
		/// Target alpha, which is 0 or 1 after the first SetVisibility. Awake seeds it with the
		/// canvas's starting alpha.
		/// </summary>
		private float _visibilityExtreme = 1f;

		public void SetChatType(ChatType chatType)
		{
			_currentChatType = chatType;

			if (_changeVisibilityRoutined != null)
			{
				StopCoroutine(_changeVisibilityRoutined);
				_changeVisibilityRoutined = null;
			}
		}

		public void Init(ChatCarousel carousel)
		{
			_carousel = carousel;
		}

		public void PlayFlashEffect()
		{
			if (!_flashEffectAnimator.enabled)
			{
				_flashEffectAnimator.enabled = true;
			}

			// Restarts the flash only after the current pass has finished and no transition is
			// running, so repeated calls do not cut it short.
			if (_flashEffectAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime > 1.0f && !_flashEffectAnimator.IsInTransition(0))
			{
				_flashEffectAnimator.Play(0);
			}
		}
		
		private void Awake()
		{
			_button.onClick.RemoveAllListeners();
			_button.onClick.AddListener(OnClicked);
			_visibilityExtreme = _canvas.alpha;
		}

		private void OnEnable()
		{
			if (_changeVisibilityRoutined != null)
			{
				StartCoroutine(_changeVisibilityRoutined);
			}
		}

		private Chat.ChatMessagesContainer GetMessages()
		{
			return Main.Instance.Session.Chat.GetMessages(_currentChatType);
		}

		private void SetVisibility(bool visibility)
		{
			if (visibility && _visibilityExtreme == 1 || !visibility && _visibilityExtreme == 0)
			{
				return;
			}

			_visibilityExtreme = visibility ? 1 : 0;

			if (_changeVisibilityRoutined != null)
			{
				StopCoroutine(_changeVisibilityRoutined);
			}

			_changeVisibilityRoutined = ChangeVisibilityRoutined();

			if (gameObject.activeInHierarchy)
			{
				StartCoroutine(_changeVisibilityRoutined);
			}
		}
		
		private IEnumerator ChangeVisibilityRoutined()
		{
			if (_button != null)
			{
				_button.interactable = _visibilityExtreme == 1;
			}

			while (_canvas != null && Mathf.Abs(_canvas.alpha - _visibilityExtreme) > float.Epsilon)
			{
				// Each frame closes a 10 × deltaTime share of the gap; at a deltaTime of 0.02,
				// that is 20%.
				_canvas.alpha = Mathf.Clamp01(_canvas.alpha + (_visibilityExtreme - _canvas.alpha) * Time.deltaTime * 10f);
				yield return null;
			}

			var messages = GetMessages();
			// Keeps the routine stored, and so resumable in OnEnable, until the latest message is
			// on screen.
			while (messages.Count > 0 && !_carousel.IsElementVisible(messages[0]))
			{
				yield return null;
			}

			_changeVisibilityRoutined = null;
		}
		
		protected void Update()
		{
			var messages = GetMessages();
			SetVisibility(!_carousel.IsSmoothScrollingNow() && messages.Count > 0 && !_carousel.IsElementVisible(messages[0]));
		}

		private void OnClicked()
		{
			var messages = GetMessages();
			if (messages.Count > 0)
			{
				_carousel.SmoothScrollTo(messages[0]);
			}
		}
	}
}
