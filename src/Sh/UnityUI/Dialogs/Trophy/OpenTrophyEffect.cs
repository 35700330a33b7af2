/*
 * Plays the trophy reveal animation on a model renderer whose blurred background is centred on the
 * trophy room. The first trophy starts at once; each later one first plays the hide clip, waits
 * its length in a coroutine, then starts. PlaySound plays the trophy sound.
 */
using System;
using System.Collections;
using System.Linq;
using Sh.Audio;
using Sh.Rooms;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Trophy
{
	public class OpenTrophyEffect : MonoBehaviour
	{
		[SerializeField] private TrophyUIModelRenderer _trophyRenderer;
		[SerializeField] private Animator _animator;
		[SerializeField] private GameObject _particlesRoot;

		private const string _showAnimationName = "OpenTrophyStart";
		private const string _hideAnimationName = "OpenTrophyHide";
		private bool _trophyShown;

		public void Init()
		{
			RoomBase roomBase = Game.Instance.Location.Rooms.GetRoomByType(Settings.Room.Types.Type.TROPHY_ROOM);
			_trophyRenderer.GetComponent<BlurredBackground>().CenterOnRoom(roomBase);
		}

		public void ShowTrophy(string trophyModelName, Action onShown)
		{
			if (_trophyShown)
			{
				_animator.Play(_hideAnimationName, -1, 0);
				// The wait equals the hide clip's length; First throws if the controller has no
				// clip with that name.
				float delay = _animator.runtimeAnimatorController.animationClips.First(a => a.name == _hideAnimationName).length;
				StartCoroutine(PlayStartDelayed(trophyModelName, onShown, delay));
			}
			else
			{
				_trophyShown = true;
				PlayStartEffect(trophyModelName, onShown);
			}
		}

		private void PlayStartEffect(string trophyModelName, Action onShown)
		{
			_trophyRenderer.RenderOne(trophyModelName, TrophyUIModelRenderer.GlowType.None, false);
			_animator.Play(_showAnimationName, -1, 0);
			// Switching the particle root off and on restarts its particles. onShown runs right
			// after starting, not when the animation ends.
			_particlesRoot.SetActive(false);
			_particlesRoot.SetActive(true);
			onShown?.Invoke();
		}

		private IEnumerator PlayStartDelayed(string trophyModelName, Action onShown, float delay)
		{
			yield return new WaitForSeconds(delay);
			PlayStartEffect(trophyModelName, onShown);
		}

		public void PlaySound()
		{
			Main.Instance.Audio.PlaySound(SoundIds.UI_GetTrophy);
		}
	}
}
