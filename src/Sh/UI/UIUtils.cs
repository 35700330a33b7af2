namespace Sh.UI
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;

	using UnityEngine;
	using UnityEngine.UI;

	using Object = UnityEngine.Object;

	/// <summary>
	/// Helpers shared by the GUI: the scene canvases (found by name, or created empty when the
	/// scene lacks them), colours, children of layout containers, sprites and materials.
	/// </summary>
	public static class UIUtils
	{
		private static Canvas _mainCanvas;
		private static Transform _guiHolder;
		private static Canvas _locationUICanvas;
		private static Canvas _locationEditorUICanvas;
		private static Canvas _tutorialLocationUICanvas;

		public static Canvas MainCanvas
		{
			get { return _mainCanvas != null ? _mainCanvas : (_mainCanvas = FindOrCreateCanvas("MainCanvas")); }
		}

		public static Camera MainCanvasCamera
		{
			get { return MainCanvas.worldCamera; }
		}

		/// <summary>
		/// The holder under the main canvas that screens, dialogs and their holders go into.
		/// </summary>
		public static Transform GuiHolder
		{
			get
			{
				if (_guiHolder == null)
				{
					_guiHolder = MainCanvas.transform.Find("GuiHolder");
					if (_guiHolder == null)
					{
						_guiHolder = new GameObject("GuiHolder", typeof(RectTransform)).transform;
						_guiHolder.SetParent(MainCanvas.transform, false);
						SetAnchorsToFullRect((RectTransform)_guiHolder);
					}
				}
				return _guiHolder;
			}
		}

		public static Canvas LocationUICanvas
		{
			get { return _locationUICanvas != null ? _locationUICanvas : (_locationUICanvas = FindOrCreateCanvas("LocationUICanvas")); }
		}

		public static Canvas LocationEditorUICanvas
		{
			get { return _locationEditorUICanvas != null ? _locationEditorUICanvas : (_locationEditorUICanvas = FindOrCreateCanvas("LocationEditorUICanvas")); }
		}

		public static Canvas TutorialLocationUICanvas
		{
			get { return _tutorialLocationUICanvas != null ? _tutorialLocationUICanvas : (_tutorialLocationUICanvas = FindOrCreateCanvas("TutorialLocationUICanvas")); }
		}

		/// <summary>
		/// The scale that GUI objects placed in the location world take: that of the location
		/// canvas.
		/// </summary>
		public static Vector3 UiToWorldScale
		{
			get { return LocationUICanvas.transform.localScale; }
		}

		private static Canvas FindOrCreateCanvas(string name)
		{
			GameObject go = GameObject.Find(name) ?? new GameObject(name, typeof(RectTransform));
			return go.GetComponent<Canvas>() ?? go.AddComponent<Canvas>();
		}

		/// <summary>
		/// "#RRGGBB" or "#RRGGBBAA", the # (or 0x) optional.
		/// </summary>
		public static Color HexToColor(this string hex)
		{
			hex = hex.TrimStart('#');
			if (hex.StartsWith("0x") || hex.StartsWith("0X"))
				hex = hex.Substring(2);
			byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
			byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
			byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
			byte a = hex.Length >= 8 ? byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) : (byte)255;
			return RgbaToColor(r, g, b, a);
		}

		/// <summary>
		/// "RRGGBBAA", as rich text colour tags take it.
		/// </summary>
		public static string ColorToHex(Color color)
		{
			return ToByte(color.r).ToString("x2") + ToByte(color.g).ToString("x2") + ToByte(color.b).ToString("x2") + ToByte(color.a).ToString("x2");
		}

		private static int ToByte(float value)
		{
			return Mathf.Clamp(Mathf.RoundToInt(value * 255), 0, 255);
		}

		public static Color RgbaToColor(int r, int g, int b, int a)
		{
			return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
		}

		/// <summary>
		/// The children leave the parent at once, so childCount is 0 on return.
		/// </summary>
		public static void DestroyChildren(this Transform parent)
		{
			for (int i = parent.childCount - 1; i >= 0; i--)
				DestroyChild(parent.GetChild(i));
		}

		private static void DestroyChild(Transform child)
		{
			child.SetParent(null, false);
			Object.Destroy(child.gameObject);
		}

		/// <summary>
		/// Copies the prefab under the parent or removes the last children until there are count.
		/// </summary>
		public static void EnsureChildrenCount<T>(this Transform parent, T prefab, int count) where T : Component
		{
			while (parent.childCount < count)
				Object.Instantiate(prefab, parent, false);
			for (int i = parent.childCount - 1; i >= count; i--)
				DestroyChild(parent.GetChild(i));
		}

		/// <summary>
		/// One child a data element, each initialised with its element in order.
		/// </summary>
		public static void EnsureChildrenCountAndInitElements<T, TData>(this Transform parent, T prefab, IList<TData> data, Action<T, TData> init) where T : Component
		{
			EnsureChildrenCount(parent, prefab, data.Count);
			for (int i = 0; i < data.Count; i++)
				init(parent.GetChild(i).GetComponent<T>(), data[i]);
		}

		/// <summary>
		/// count children, each initialised with its index.
		/// </summary>
		public static void EnsureChildrenCountAndInitElements<T>(this Transform parent, T prefab, int count, Action<int, T> init) where T : Component
		{
			EnsureChildrenCount(parent, prefab, count);
			for (int i = 0; i < count; i++)
				init(i, parent.GetChild(i).GetComponent<T>());
		}

		public static void SetAnchorsToFullRect(this RectTransform rectTransform)
		{
			rectTransform.anchorMin = Vector2.zero;
			rectTransform.anchorMax = Vector2.one;
			rectTransform.offsetMin = Vector2.zero;
			rectTransform.offsetMax = Vector2.zero;
		}

		public static void SetAnchorsToCenter(RectTransform rectTransform)
		{
			var center = new Vector2(0.5f, 0.5f);
			rectTransform.anchorMin = center;
			rectTransform.anchorMax = center;
			rectTransform.anchoredPosition = Vector2.zero;
		}

		/// <summary>
		/// A scrolling row starts at its left edge; a row that fits is centred and does not scroll.
		/// Unless the position is kept, the scroll goes back to the start.
		/// </summary>
		public static void SetScrollEnabledAndAligned(bool scrollEnabled, ScrollRect scroll, HorizontalOrVerticalLayoutGroup layout, bool preservePosition = false)
		{
			scroll.enabled = scrollEnabled;
			layout.childAlignment = scrollEnabled ? TextAnchor.MiddleLeft : TextAnchor.MiddleCenter;
			if (!preservePosition || !scrollEnabled)
				scroll.horizontalNormalizedPosition = 0;
		}

		public static void SetScrollEnabledAndAlignedAndPreservePosition(bool scrollEnabled, ScrollRect scroll, HorizontalOrVerticalLayoutGroup layout)
		{
			SetScrollEnabledAndAligned(scrollEnabled, scroll, layout, true);
		}

		public static Sprite LoadSpriteFromResourcesAndAssignToImage(string path, Image image)
		{
			var sprite = Resources.Load<Sprite>(path);
			image.sprite = sprite;
			return sprite;
		}

		public static void UnloadResourcesSprite(Sprite sprite)
		{
			if (sprite != null)
				Resources.UnloadAsset(sprite.texture);
		}

		public static void SetImageMaterials(Material material, GameObject root)
		{
			foreach (var image in root.GetComponentsInChildren<Image>(true))
				image.material = material;
		}

		/// <summary>
		/// Shows the sprite's part of its texture; false when there is no sprite.
		/// </summary>
		public static bool SetSpriteToRawImage(RawImage image, Sprite sprite)
		{
			if (sprite == null)
				return false;
			Texture2D texture = sprite.texture;
			Rect rect = sprite.textureRect;
			image.texture = texture;
			image.uvRect = new Rect(rect.x / texture.width, rect.y / texture.height, rect.width / texture.width, rect.height / texture.height);
			return true;
		}

		/// <summary>
		/// Appends the lightmap to the scene's lightmaps and returns its index.
		/// </summary>
		public static int AddLightmap(Texture2D lightmap)
		{
			LightmapData[] lightmaps = LightmapSettings.lightmaps;
			int index = lightmaps.Length;
			Array.Resize(ref lightmaps, index + 1);
			lightmaps[index] = new LightmapData { lightmapColor = lightmap };
			LightmapSettings.lightmaps = lightmaps;
			return index;
		}
	}
}
