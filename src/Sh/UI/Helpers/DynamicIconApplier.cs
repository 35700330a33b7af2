/*
 * Loads a named icon into an Image through RawIconLoader. The image stays hidden, and any custom
 * throbber shows, until the load callback runs AfterApplyCommon and hides the throbber again.
 * ImmediatelyLoadFromBytes chooses which loader entry point is called.
 */
namespace Sh.UI.Helpers
{
    using System;

    using Sh.ResourceLoading.Icons;

	using UnityEngine;
	using UnityEngine.UI;

	public class DynamicIconApplier : IconApplier
	{
		private readonly string _iconName;

		public DynamicIconApplier(string iconName)
		{
			this._iconName = iconName;
		}

		public override void Apply(Image image, IconApplierOptions options)
		{
			if (options.CustomThrobber != null)
			{
				options.CustomThrobber.SetActive(true);
			}
			image.enabled = false;
			// Set by the callback, so after the load call it shows whether the loader finished
			// synchronously; an auto throbber is created only when it did not.
			bool loaded = false;
			Action applyAction = () =>
			{
				loaded = true;
				AfterApplyCommon(image, options);
				if (options.CustomThrobber != null)
				{
					options.CustomThrobber.SetActive(false);
				}
			};
			if (options.ImmediatelyLoadFromBytes)
			{
				RawIconLoader.LoadWithImmediatelyLoadingFromBytes(image, this._iconName, applyAction);
			}
			else
			{
				RawIconLoader.Load(image, this._iconName, applyAction);
			}
			if (options.AutoThrobber && !loaded)
			{
				RawIconLoaderThrobberHelper.Create(image.transform);
			}
		}
	}
}
