using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// A button whose pressed/disabled tint is meant for several images at once (the extra
	/// graphics are set in the inspector). Clicks behave as a plain Button's.
	/// </summary>
	public class MultiImageButton : Button
	{
		[SerializeField] private Graphic[] _additionalGraphics = new Graphic[0];

		public Graphic[] AdditionalGraphics { get { return _additionalGraphics; } }
	}
}
