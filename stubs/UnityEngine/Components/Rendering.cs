// The engine's stand-in: cameras, renderers and canvases (no renderer: they keep their settings only).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

	public struct Ray
	{
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 origin { get; set; }
		public Vector3 direction { get; set; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public class Camera : Behaviour
	{
		static readonly List<Camera> cameras = new List<Camera>();

		public Camera() { cameras.Add(this); }
		/// <summary>
		/// Destroyed cameras are pruned first; with no active camera tagged MainCamera this falls
		/// back to any active camera, where Unity returns null.
		/// </summary>
		public static Camera main { get { cameras.RemoveAll(c => !c); return cameras.Find(c => c.isActiveAndEnabled && c.CompareTag("MainCamera")) ?? cameras.Find(c => c.isActiveAndEnabled); } }
		/// <summary>
		/// Returns main, unlike Unity, where current is the camera rendering at that moment and is
		/// usually null outside rendering.
		/// </summary>
		public static Camera current { get { return main; } }

		/// <summary>
		/// A new camera starts orthographic here, unlike Unity, whose default camera is
		/// perspective.
		/// </summary>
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
		/// <summary>
		/// Setting pixelRect is ignored, unlike Unity, where it changes rect.
		/// </summary>
		public Rect pixelRect { get { var r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } set { } }
		public int pixelWidth { get { return targetTexture != null ? targetTexture.width : (int)pixelRect.width; } }
		public int pixelHeight { get { return targetTexture != null ? targetTexture.height : (int)pixelRect.height; } }
		/// <summary>
		/// Setting aspect is ignored, unlike Unity, where it overrides the width-to-height ratio.
		/// </summary>
		public float aspect { get { return pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f; } set { } }

		// An orthographic view centred on the camera: world units to pixels by orthographicSize.
		float UnitsToPixels { get { return pixelHeight / (2f * Mathf.Max(orthographicSize, 1E-05f)); } }
		/// <summary>
		/// The mapping is always orthographic, even when orthographic is false, unlike Unity, which
		/// projects in perspective then. For the same reason, ScreenPointToRay always points along
		/// transform.forward.
		/// </summary>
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
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(ScreenToWorldPoint(position), transform.forward); }
		public void Render() { }
		public void CopyFrom(Camera other)
		{
			orthographic = other.orthographic; orthographicSize = other.orthographicSize; fieldOfView = other.fieldOfView;
			nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane; depth = other.depth; cullingMask = other.cullingMask;
			backgroundColor = other.backgroundColor; clearFlags = other.clearFlags; targetTexture = other.targetTexture; rect = other.rect;
			transform.SetPositionAndRotation(other.transform.position, other.transform.rotation);
		}
	}

	public class Renderer : Component
	{
		Material[] mats = new Material[0];

		public bool enabled { get; set; } = true;
		/// <summary>
		/// Returns the shared instance itself, unlike Unity, where reading material makes a
		/// per-renderer copy.
		/// </summary>
		public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return mats; } set { mats = value ?? new Material[0]; } }
		public Material[] sharedMaterials { get { return mats; } set { materials = value; } }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public bool receiveShadows { get; set; }
		public Rendering.ShadowCastingMode shadowCastingMode { get; set; }
		public Rendering.ReflectionProbeUsage reflectionProbeUsage { get; set; }
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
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
		public Vector2 size { get; set; } = Vector2.one;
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
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
	}

	public sealed class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }
		public Camera worldCamera { get; set; }
		public float scaleFactor { get; set; } = 1f;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		/// <summary>
		/// Always the full screen, whatever renderMode or worldCamera is.
		/// </summary>
		public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }
		public static void ForceUpdateCanvases() { }
	}

	public sealed class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
		public bool ignoreParentGroups { get; set; }
	}

	// No renderer: static batching leaves the objects as they are.
	public static class StaticBatchingUtility
	{
		public static void Combine(GameObject staticBatchRoot) { }
		public static void Combine(GameObject[] gos, GameObject staticBatchRoot) { }
	}

	public static class RectTransformUtility
	{
		static Vector2 ToScreen(Camera cam, Vector3 world) { return cam != null ? (Vector2)cam.WorldToScreenPoint(world) : (Vector2)world; }

		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			var world = cam != null ? cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0f)) : (Vector3)screenPoint;
			localPoint = rect.InverseTransformPoint(world);
			// Always returns true, unlike Unity, which returns false when the screen point's ray
			// misses the rectangle's plane.
			return true;
		}
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) { return RectangleContainsScreenPoint(rect, screenPoint, null); }
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out var local);
			return rect.rect.Contains(local);
		}
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) { return ToScreen(cam, worldPoint); }
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
	public enum ReflectionProbeUsage { Off = 0, BlendProbes = 1, BlendProbesAndSkybox = 2, Simple = 3 }
}
