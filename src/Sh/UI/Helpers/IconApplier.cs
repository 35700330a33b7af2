/*
 * Base for appliers that put an icon on an Image. The one-argument Apply forwards with
 * IconApplierOptions.Default. AfterApplyCommon is the shared finishing step that subclasses call
 * once the sprite is in place: it applies the size options, shows the image and removes both kinds
 * of throbber.
 */
namespace Sh.UI.Helpers
{
    using Sh.ResourceLoading.Icons;

    using UnityEngine;
    using UnityEngine.UI;

	public abstract class IconApplier : IIconApplier
	{
		#region IIconApplier implementation

		public abstract void Apply(Image image, IconApplierOptions options);

		#endregion

		public void Apply(Image image)
		{
			this.Apply(image, IconApplierOptions.Default);
		}

		protected static void AfterApplyCommon(Image image, IconApplierOptions options)
		{
			if (options.PreserveAspect)
			{
				image.preserveAspect = true;
			}
			if (options.NativeSize)
			{
				image.SetNativeSize();
			}
			if (options.Scale.HasValue)
			{
				// The single Scale value is used for both x and y.
				image.transform.localScale = new Vector2(options.Scale.Value, options.Scale.Value);
			}
			// The image is shown only after the aspect, size and scale changes are made, and the
			// throbbers are cleared at the same point.
			image.enabled = true;
			RawIconLoaderThrobberHelper.Destroy(image.transform);
			if (options.CustomThrobber != null)
			{
				options.CustomThrobber.SetActive(false);
			}
		}
	}
}
