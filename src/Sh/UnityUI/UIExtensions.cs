using UnityEngine;
using UnityEngine.UI;

namespace Sh
{
	/// <summary>
	/// Short forms the GUI code calls on transforms and game objects.
	/// </summary>
	public static class UIExtensions
	{
		public static RectTransform AsRt(this Transform transform)
		{
			return (RectTransform)transform;
		}

		public static RectTransform AsRectTransform(this Transform transform)
		{
			return (RectTransform)transform;
		}

		public static RectTransform rectTransform(this Transform transform)
		{
			return (RectTransform)transform;
		}

		/// <summary>
		/// Moves the rect under another parent, keeping its local layout (anchored position, size,
		/// scale). False, and nothing moved, when the parent is null.
		/// </summary>
		public static bool TryChangeParent(this RectTransform rectTransform, RectTransform parent)
		{
			if (rectTransform == null || parent == null)
				return false;
			rectTransform.SetParent(parent, false);
			return true;
		}

		/// <summary>
		/// Lays the rect's layout out now rather than at the end of the frame.
		/// </summary>
		public static void ForceRebuild(this RectTransform rectTransform)
		{
			LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
		}

		/// <summary>
		/// The grey of the colour's brightness, alpha kept.
		/// </summary>
		public static Color DesaturateColor(this Color color)
		{
			float grey = color.r * 0.299f + color.g * 0.587f + color.b * 0.114f;
			return new Color(grey, grey, grey, color.a);
		}

		public static void SetDesaturated(this GameObject gameObject, bool value)
		{
			UnityUI.Desaturation.SetDesaturated(gameObject, value);
		}
	}
}
