/*
 * Loads a mob sprite into its image. The image is activated and resized to the sprite's native
 * size only after loading completes.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalMobSlot : MonoBehaviour
	{
#pragma warning disable 0649
		[SerializeField] private Image _mobImage;
		[SerializeField] private RawIconLoader _iconLoader;
#pragma warning restore 0649

		public void Init(string mobSprite)
		{
			_iconLoader.Load(_mobImage, () =>
			{
				_mobImage.gameObject.SetActive(true);
				_mobImage.SetNativeSize();
			}, mobSprite);
		}
	}
}
