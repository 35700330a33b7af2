/*
 * Applies an icon to a UI Image, with or without IconApplierOptions.
 */
using UnityEngine.UI;

namespace Sh.UI.Helpers
{
	public interface IIconApplier
	{
		void Apply(Image image);

		void Apply(Image image, IconApplierOptions options);
	}
}
