// The engine's stand-in: cameras, renderers and canvases (no renderer: they keep their settings only).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }
	[Flags] public enum AdditionalCanvasShaderChannels { None = 0, TexCoord1 = 1, TexCoord2 = 2, TexCoord3 = 4, Normal = 8, Tangent = 16 }
	public enum SpriteDrawMode { Simple = 0, Sliced = 1, Tiled = 2 }
	public enum SpriteMaskInteraction { None = 0, VisibleInsideMask = 1, VisibleOutsideMask = 2 }

	public struct Ray
	{
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 origin { get; set; }
		public Vector3 direction { get; set; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct Plane
	{
		public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }
		public Plane(Vector3 inNormal, float d) { normal = inNormal.normalized; distance = d; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public bool Raycast(Ray ray, out float enter)
		{
			float vdot = Vector3.Dot(ray.direction, normal), ndot = -Vector3.Dot(ray.origin, normal) - distance;
			if (Mathf.Approximately(vdot, 0f)) { enter = 0f; return false; }
			enter = ndot / vdot;
			return enter > 0f;
		}
		public float GetDistanceToPoint(Vector3 point) { return Vector3.Dot(normal, point) + distance; }
	}

	public class Camera : Behaviour
	{
		static readonly List<Camera> cameras = new List<Camera>();

		public Camera() { cameras.Add(this); }
		public static Camera main { get { cameras.RemoveAll(c => !c); return cameras.Find(c => c.isActiveAndEnabled && c.CompareTag("MainCamera")) ?? cameras.Find(c => c.isActiveAndEnabled); } }
		public static Camera current { get { return main; } }
		public static Camera[] allCameras { get { cameras.RemoveAll(c => !c); return cameras.FindAll(c => c.isActiveAndEnabled).ToArray(); } }
		public static int allCamerasCount { get { return allCameras.Length; } }

		public bool orthographic { get; set; } = true;
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public Color backgroundColor { get; set; } = Color.black;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public RenderTexture targetTexture { get; set; }
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public Rect pixelRect { get { var r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } set { } }
		public int pixelWidth { get { return targetTexture != null ? targetTexture.width : (int)pixelRect.width; } }
		public int pixelHeight { get { return targetTexture != null ? targetTexture.height : (int)pixelRect.height; } }
		public float aspect { get { return pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f; } set { } }
		public bool allowHDR { get; set; }
		public bool allowMSAA { get; set; }
		public bool useOcclusionCulling { get; set; }
		public int eventMask { get; set; } = -1;
		public Matrix4x4 worldToCameraMatrix { get { return transform.worldToLocalMatrix; } }
		public Matrix4x4 cameraToWorldMatrix { get { return transform.localToWorldMatrix; } }
		public Matrix4x4 projectionMatrix { get; set; } = Matrix4x4.identity;

		// An orthographic view centred on the camera: world units to pixels by orthographicSize.
		float UnitsToPixels { get { return pixelHeight / (2f * Mathf.Max(orthographicSize, 1E-05f)); } }
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var local = transform.InverseTransformPoint(position);
			return new Vector3(pixelRect.x + pixelWidth / 2f + local.x * UnitsToPixels, pixelRect.y + pixelHeight / 2f + local.y * UnitsToPixels, local.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var local = new Vector3((position.x - pixelRect.x - pixelWidth / 2f) / UnitsToPixels, (position.y - pixelRect.y - pixelHeight / 2f) / UnitsToPixels, position.z);
			return transform.TransformPoint(local);
		}
		public Vector3 WorldToViewportPoint(Vector3 position) { var s = WorldToScreenPoint(position); return new Vector3(s.x / Mathf.Max(1, pixelWidth), s.y / Mathf.Max(1, pixelHeight), s.z); }
		public Vector3 ViewportToWorldPoint(Vector3 position) { return ScreenToWorldPoint(new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z)); }
		public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Mathf.Max(1, pixelWidth), position.y / Mathf.Max(1, pixelHeight), position.z); }
		public Vector3 ViewportToScreenPoint(Vector3 position) { return new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z); }
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(ScreenToWorldPoint(position), transform.forward); }
		public Ray ViewportPointToRay(Vector3 position) { return new Ray(ViewportToWorldPoint(position), transform.forward); }
		public void Render() { }
		public void ResetAspect() { }
	}

	public class Renderer : Component
	{
		Material[] mats = new Material[0];

		public bool enabled { get; set; } = true;
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return mats; } set { mats = value ?? new Material[0]; } }
		public Material[] sharedMaterials { get { return mats; } set { materials = value; } }
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public bool receiveShadows { get; set; }
		public Rendering.ShadowCastingMode shadowCastingMode { get; set; }
		public void GetPropertyBlock(MaterialPropertyBlock properties) { }
		public void SetPropertyBlock(MaterialPropertyBlock properties) { }
	}

	public class MaterialPropertyBlock
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public bool isEmpty { get { return values.Count == 0; } }
		public void Clear() { values.Clear(); }
		public void SetFloat(string name, float value) { values[name] = value; }
		public void SetFloat(int nameID, float value) { values["#" + nameID] = value; }
		public void SetColor(string name, Color value) { values[name] = value; }
		public void SetColor(int nameID, Color value) { values["#" + nameID] = value; }
		public void SetTexture(string name, Texture value) { values[name] = value; }
		public void SetTexture(int nameID, Texture value) { values["#" + nameID] = value; }
		public void SetVector(string name, Vector4 value) { values[name] = value; }
		public float GetFloat(string name) { return values.TryGetValue(name, out var v) && v is float f ? f : 0f; }
		public Color GetColor(string name) { return values.TryGetValue(name, out var v) && v is Color c ? c : Color.clear; }
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } }
	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; } = new Mesh();
		public Mesh sharedMesh { get { return mesh; } set { mesh = value; } }
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool flipX { get; set; }
		public bool flipY { get; set; }
		public SpriteDrawMode drawMode { get; set; }
		public Vector2 size { get; set; } = Vector2.one;
		public SpriteMaskInteraction maskInteraction { get; set; }
	}

	public sealed class SpriteMask : Renderer
	{
		public Sprite sprite { get; set; }
		public float alphaCutoff { get; set; } = 0.2f;
		public bool isCustomRangeActive { get; set; }
		public int frontSortingOrder { get; set; }
		public int backSortingOrder { get; set; }
	}

	public class LineRenderer : Renderer
	{
		Vector3[] points = new Vector3[0];
		public int positionCount { get { return points.Length; } set { Array.Resize(ref points, value); } }
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public bool useWorldSpace { get; set; } = true;
		public void SetPosition(int index, Vector3 position) { points[index] = position; }
		public Vector3 GetPosition(int index) { return points[index]; }
		public void SetPositions(Vector3[] positions) { points = (Vector3[])positions.Clone(); }
		public int GetPositions(Vector3[] positions) { Array.Copy(points, positions, Math.Min(points.Length, positions.Length)); return points.Length; }
		public void SetVertexCount(int count) { positionCount = count; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
	}

	public class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public bool emitting { get; set; } = true;
		public void Clear() { }
	}

	public sealed class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }
		public Camera worldCamera { get; set; }
		public float scaleFactor { get; set; } = 1f;
		public float referencePixelsPerUnit { get; set; } = 100f;
		public float planeDistance { get; set; } = 100f;
		public bool overrideSorting { get; set; }
		public bool pixelPerfect { get; set; }
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int renderOrder { get { return sortingOrder; } }
		public int targetDisplay { get; set; }
		public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }
		public bool isRootCanvas { get { var p = transform.parent; return p == null || p.GetComponentInParent<Canvas>() == null; } }
		public Canvas rootCanvas { get { Canvas root = this; for (var t = transform.parent; t != null; t = t.parent) { var c = t.GetComponent<Canvas>(); if (c != null) root = c; } return root; } }
		public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }
		public static event WillRenderCanvases willRenderCanvases { add { } remove { } }
		public delegate void WillRenderCanvases();
		public static void ForceUpdateCanvases() { }
	}

	public sealed class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
		public bool ignoreParentGroups { get; set; }
	}

	public sealed class CanvasRenderer : Component
	{
		Color color = Color.white;
		public bool cull { get; set; }
		public bool hasMoved { get { return false; } }
		public int materialCount { get; set; }
		public int absoluteDepth { get { return 0; } }
		public void SetColor(Color c) { color = c; }
		public Color GetColor() { return color; }
		public void SetAlpha(float alpha) { color.a = alpha; }
		public float GetAlpha() { return color.a; }
		public float GetInheritedAlpha() { return color.a; }
		public void SetMaterial(Material material, int index) { }
		public void SetMaterial(Material material, Texture texture) { }
		public Material GetMaterial() { return null; }
		public Material GetMaterial(int index) { return null; }
		public void SetTexture(Texture texture) { }
		public void SetMesh(Mesh mesh) { }
		public void Clear() { }
		public void EnableRectClipping(Rect rect) { }
		public void DisableRectClipping() { }
	}

	public static class RectTransformUtility
	{
		static Vector2 ToScreen(Camera cam, Vector3 world) { return cam != null ? (Vector2)cam.WorldToScreenPoint(world) : (Vector2)world; }

		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			var world = cam != null ? cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0f)) : (Vector3)screenPoint;
			localPoint = rect.InverseTransformPoint(world);
			return true;
		}
		public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
		{
			worldPoint = cam != null ? cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0f)) : (Vector3)screenPoint;
			return true;
		}
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) { return RectangleContainsScreenPoint(rect, screenPoint, null); }
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out var local);
			return rect.rect.Contains(local);
		}
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) { return ToScreen(cam, worldPoint); }
		public static Bounds CalculateRelativeRectTransformBounds(Transform root, Transform child)
		{
			var corners = new Vector3[4];
			var rt = child as RectTransform;
			if (rt == null) return new Bounds(Vector3.zero, Vector3.zero);
			rt.GetWorldCorners(corners);
			var b = new Bounds(root.InverseTransformPoint(corners[0]), Vector3.zero);
			for (int i = 1; i < 4; i++) b.Encapsulate(root.InverseTransformPoint(corners[i]));
			return b;
		}
		public static Bounds CalculateRelativeRectTransformBounds(Transform trans) { return CalculateRelativeRectTransformBounds(trans, trans); }
		public static Rect PixelAdjustRect(RectTransform rectTransform, Canvas canvas) { return rectTransform.rect; }
		public static Vector2 PixelAdjustPoint(Vector2 point, Transform elementTransform, Canvas canvas) { return point; }
		public static void FlipLayoutOnAxis(RectTransform rect, int axis, bool keepPositioning, bool recursive) { }
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
	public enum BlendMode { Zero = 0, One = 1, DstColor = 2, SrcColor = 3, OneMinusDstColor = 4, SrcAlpha = 5, OneMinusSrcColor = 6, DstAlpha = 7, OneMinusDstAlpha = 8, SrcAlphaSaturate = 9, OneMinusSrcAlpha = 10 }
	public enum CompareFunction { Disabled = 0, Never = 1, Less = 2, Equal = 3, LessEqual = 4, Greater = 5, NotEqual = 6, GreaterEqual = 7, Always = 8 }
	public enum StencilOp { Keep = 0, Zero = 1, Replace = 2, IncrementSaturate = 3, DecrementSaturate = 4, Invert = 5, IncrementWrap = 6, DecrementWrap = 7 }
	public enum ColorWriteMask { Alpha = 1, Blue = 2, Green = 4, Red = 8, All = 15 }
}
