/*
 * Puts a sprite it already holds on the Image synchronously, then runs the shared finishing step
 * from IconApplier, which also shows the image and removes any throbber.
 */
namespace Sh.UI.Helpers
{
    using UnityEngine;
    using UnityEngine.UI;

	public class SimpleIconApplier : IconApplier
	{
		private readonly Sprite _sprite;

		public SimpleIconApplier(Sprite sprite)
		{
			this._sprite = sprite;
		}

		public override void Apply(Image image, IconApplierOptions options)
		{
			image.sprite = _sprite;
			AfterApplyCommon(image, options);
		}
	}
}
