/*
 * Plays a VideoClip loaded asynchronously from Resources into a RawImage, starting one frame after
 * LoadAndPlay. The player and image share a 440x360 render texture made on first use, and the
 * throbber gives way to the image once the player is prepared. OnDestroy stops loading, unloads
 * the clip and frees the texture.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

namespace Sh.UnityUI
{
	public class UiVideoPlayer : MonoBehaviour
	{
		[SerializeField]
		private VideoPlayer _videoPlayer;

		[SerializeField]
		private RawImage _outputImage;

		[SerializeField]
		private GameObject _throbber;

		private RenderTexture _renderTex;

		private VideoClip _videoClip;

		public void OnDestroy()
		{
			StopAllCoroutines();
			if (_videoClip != null)
			{
				Resources.UnloadAsset(_videoClip);
				_videoClip = null;
			}
			if (_renderTex != null)
			{
				// The texture is detached from the image before it is destroyed.
				_outputImage.texture = null;
				Object.Destroy(_renderTex);
				_renderTex = null;
			}
		}

		public void LoadAndPlay(string videoClipName)
		{
			LoadVideoFromResources(videoClipName);
		}

		private void LoadVideoFromResources(string assetName)
		{
			StartCoroutine(PlayVideoDelayed(assetName));
		}

		private IEnumerator PlayVideoDelayed(string assetName)
		{
			yield return null;
			ResourceRequest loader = Resources.LoadAsync<VideoClip>($"Videos/{assetName}");
			while (!loader.isDone)
			{
				yield return null;
			}
			_videoClip = (VideoClip)loader.asset;
			if (_renderTex == null)
			{
				// Later loads reuse this texture.
				_renderTex = new RenderTexture(440, 360, 16);
				_videoPlayer.targetTexture = _renderTex;
				_outputImage.texture = _renderTex;
			}
			_videoPlayer.clip = _videoClip;
			_videoPlayer.Play();
			while (!_videoPlayer.isPrepared)
			{
				yield return new WaitForEndOfFrame();
			}
			_throbber.SetActive(value: false);
			_outputImage.gameObject.SetActive(value: true);
		}
	}
}
