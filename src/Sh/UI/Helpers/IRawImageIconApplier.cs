/*
 * Applies an icon to a UI RawImage rather than an Image.
 */
using UnityEngine.UI;

namespace Sh.UI.Helpers
{
	public interface IRawImageIconApplier
	{
		void Apply(RawImage image);
	}
}
