// The engine's stand-in: CanvasScaler and GraphicRaycaster, which keep their settings. There is no screen or pointer, so raycasts hit nothing.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class CanvasScaler : UIBehaviour
	{
		public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
		public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }

		[SerializeField] protected Vector2 m_ReferenceResolution = new Vector2(800f, 600f);

		public ScaleMode uiScaleMode { get; set; }
		public ScreenMatchMode screenMatchMode { get; set; }
		public float matchWidthOrHeight { get; set; }
		public float scaleFactor { get; set; } = 1f;
		public float referencePixelsPerUnit { get; set; } = 100f;
		public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
	}

	public class GraphicRaycaster : BaseRaycaster
	{
		public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }

		public bool ignoreReversedGraphics { get; set; } = true;
		public BlockingObjects blockingObjects { get; set; }

		public override Camera eventCamera { get { return null; } }

		public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
	}
}
