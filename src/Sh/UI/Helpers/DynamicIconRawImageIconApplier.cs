/*
 * Loads a named icon into a RawImage, always through the immediate-bytes loader. The image is
 * hidden until the callback enables it and removes the throbber. A throbber is created only if the
 * callback has not already run by the time the load call returns.
 */
namespace Sh.UI.Helpers
{
    using Sh.ResourceLoading.Icons;

    using UnityEngine;
	using UnityEngine.UI;

	public class DynamicIconRawImageIconApplier : IRawImageIconApplier
	{
		private readonly string _icon;

		public DynamicIconRawImageIconApplier(string icon)
		{
			this._icon = icon;
		}

		public void Apply(RawImage image)
		{
			image.enabled = false;
			bool appliedThisFrame = false;
			RawIconLoader.LoadWithImmediatelyLoadingFromBytes(image, this._icon, () => 
				{
					appliedThisFrame = true;
					image.enabled = true;
					RawIconLoaderThrobberHelper.Destroy(image.transform);
				});

			if (!appliedThisFrame)
			{
				RawIconLoaderThrobberHelper.Create(image.transform);
			}
		}
	}
}
