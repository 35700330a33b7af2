using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// The embossed border laid over a slot's background; it covers the whole background.
	/// </summary>
	public class ReceivedSlotBackgroundBorder : MonoBehaviour
	{
		public void Refresh()
		{
			var rectTransform = transform as RectTransform;
			if (rectTransform != null)
				UI.UIUtils.SetAnchorsToFullRect(rectTransform);
			transform.SetAsLastSibling();
		}
	}
}
