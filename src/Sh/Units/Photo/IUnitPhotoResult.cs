/*
 * Declares a unit photo result that can be applied to a RawImage and released.
 */
using UnityEngine.UI;

namespace Sh.Units.Photo
{
	public interface IUnitPhotoResult
	{
		void ApplyTo(RawImage image);

		void Release();
	}
}
