// The engine's stand-in: textures, sprites, materials, shaders, meshes, fonts, sounds and text assets
// (art is not written: these are blank placeholders that keep their sizes and names).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20, ETC_RGB4 = 34, ETC2_RGBA8 = 47, ASTC_4x4 = 48, R8 = 63 }
	public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, DefaultHDR = 9, RFloat = 14, R8 = 16 }
	public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }
	public enum SpriteMeshType { FullRect = 0, Tight = 1 }

	public class Texture : Object
	{
		public virtual int width { get; set; } = 2;
		public virtual int height { get; set; } = 2;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		byte[] encoded;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height, textureFormat, mipChain, false) { }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
		{
			this.width = width; this.height = height; format = textureFormat;
			pixels = new Color[Math.Max(0, width * height)];
		}

		public TextureFormat format { get; private set; }
		static Color[] Fill(int n, Color c) { var a = new Color[n]; for (int i = 0; i < n; i++) a[i] = c; return a; }
		public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color; }
		/// <summary>
		/// Apply does nothing here, while in Unity it uploads the pixels set so far to the graphics
		/// card.
		/// </summary>
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
		public bool Resize(int w, int h) { width = w; height = h; pixels = new Color[w * h]; return true; }
		/// <summary>
		/// ReadPixels leaves the texture untouched here, while Unity copies the given area of the
		/// active render target into it.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		/// <summary>
		/// Compress keeps the texture as it is, while Unity compresses it.
		/// </summary>
		public void Compress(bool highQuality) { }

		// Keeps the image bytes and reads the size from a PNG or JPEG header; the pixels stay blank.
		public bool LoadImage(byte[] data) { return LoadImage(data, false); }
		public bool LoadImage(byte[] data, bool markNonReadable)
		{
			if (data == null || data.Length < 24) return false;
			int w = 0, h = 0;
			if (data[0] == 0x89 && data[1] == (byte)'P')
			{
				w = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
				h = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			}
			else if (data[0] == 0xFF && data[1] == 0xD8)
			{
				for (int i = 2; i + 8 < data.Length;)
				{
					if (data[i] != 0xFF) break;
					byte marker = data[i + 1];
					int len = data[i + 2] << 8 | data[i + 3];
					if (marker >= 0xC0 && marker <= 0xC3) { h = data[i + 5] << 8 | data[i + 6]; w = data[i + 7] << 8 | data[i + 8]; break; }
					i += 2 + len;
				}
			}
			if (w <= 0 || h <= 0) return false;
			Resize(w, h);
			encoded = data;
			return true;
		}
		/// <summary>
		/// Gives back the bytes last passed to LoadImage, in whatever format they came, or an empty
		/// array, and ignores the quality, while Unity encodes the current pixels as a JPEG.
		/// </summary>
		public byte[] EncodeToJPG() { return encoded ?? new byte[0]; }
		public byte[] EncodeToJPG(int quality) { return EncodeToJPG(); }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite) : this(width, height, depth, format) { }
		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }
		public int antiAliasing { get; set; } = 1;
		public bool useMipMap { get; set; }
		public bool autoGenerateMips { get; set; }
		public static RenderTexture active { get; set; }
		/// <summary>
		/// Create allocates nothing and always returns true, and Release does nothing.
		/// </summary>
		public bool Create() { return true; }
		public void Release() { }
		/// <summary>
		/// Each GetTemporary call makes a new texture and ReleaseTemporary does nothing, while
		/// Unity hands out textures from a pool and takes them back.
		/// </summary>
		public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture(width, height, depthBuffer, format); }
		public static void ReleaseTemporary(RenderTexture temp) { }
	}

	public sealed class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Rect textureRect { get { return rect; } }
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; } = 100f;
		public Vector4 border { get; private set; }
		/// <summary>
		/// These bounds are centred on the origin whatever the pivot, unlike Unity, where the pivot
		/// shifts them.
		/// </summary>
		public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f)); } }
		/// <summary>
		/// uv is always the four corners, and vertices and triangles are empty, while Unity gives
		/// the sprite's actual mesh.
		/// </summary>
		public Vector2[] uv { get { return new[] { Vector2.zero, Vector2.up, Vector2.one, Vector2.right }; } }
		public Vector2[] vertices { get { return new Vector2[0]; } }
		public ushort[] triangles { get { return new ushort[0]; } }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, SpriteMeshType.Tight, Vector4.zero); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
		{
			return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, border = border, name = texture != null ? texture.name : "" };
		}

		// A blank sprite standing for art that is not written.
		internal static Sprite Blank(string name)
		{
			var s = Create(new Texture2D(2, 2) { name = name }, new Rect(0f, 0f, 2f, 2f), new Vector2(0.5f, 0.5f));
			s.name = name;
			return s;
		}
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
		/// <summary>
		/// Find gives a new shader for any name, unlike Unity, which returns null when no shader
		/// has that name.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
		public bool isSupported { get { return true; } }
		public int renderQueue { get { return 2000; } }
		public static void SetGlobalColor(string name, Color value) { }
		public static void SetGlobalVector(string name, Vector4 value) { }
	}

	// Material properties are kept by name so that what is set can be read back.
	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		readonly HashSet<string> keywords = new HashSet<string>();

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; props = new Dictionary<string, object>(source.props); keywords = new HashSet<string>(source.keywords); name = source.name; renderQueue = source.renderQueue; }
		public Material(string contents) { }

		public Shader shader { get; set; }
		public int renderQueue { get; set; } = 2000;
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

		static string Key(int id) { return "#" + id; }
		T Get<T>(string name, T fallback) { return props.TryGetValue(name, out var v) && v is T t ? t : fallback; }
		public void SetFloat(string name, float value) { props[name] = value; }
		public void SetFloat(int nameID, float value) { props[Key(nameID)] = value; }
		public float GetFloat(string name) { return Get(name, 0f); }
		public float GetFloat(int nameID) { return Get(Key(nameID), 0f); }
		public void SetInt(string name, int value) { props[name] = (float)value; }
		public void SetInt(int nameID, int value) { props[Key(nameID)] = (float)value; }
		public int GetInt(string name) { return (int)GetFloat(name); }
		public int GetInt(int nameID) { return (int)GetFloat(nameID); }
		public void SetColor(string name, Color value) { props[name] = value; }
		public void SetColor(int nameID, Color value) { props[Key(nameID)] = value; }
		public Color GetColor(string name) { return Get(name, Color.white); }
		public Color GetColor(int nameID) { return Get(Key(nameID), Color.white); }
		public Vector4 GetVector(string name) { return Get(name, Vector4.zero); }
		public Vector4 GetVector(int nameID) { return Get(Key(nameID), Vector4.zero); }
		public void SetTexture(string name, Texture value) { props[name] = value; }
		public void SetTexture(int nameID, Texture value) { props[Key(nameID)] = value; }
		public Texture GetTexture(string name) { return Get<Texture>(name, null); }
		public void SetTextureOffset(string name, Vector2 value) { props[name + "_ST_offset"] = value; }
		public void SetTextureScale(string name, Vector2 value) { props[name + "_ST_scale"] = value; }
		public Vector2 GetTextureScale(string name) { return Get(name + "_ST_scale", Vector2.one); }
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		/// <summary>
		/// colors and colors32 are separate arrays here, so setting one leaves the other unchanged,
		/// while in Unity both read and write the same vertex colours; Clear here also leaves
		/// colors32 as it was.
		/// </summary>
		public Color[] colors { get; set; } = new Color[0];
		public Color32[] colors32 { get; set; } = new Color32[0];
		public int[] triangles { get; set; } = new int[0];
		public Bounds bounds { get; set; }
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; }
		public void SetColors(List<Color32> inColors) { colors32 = inColors.ToArray(); }
		public void SetColors(List<Color> inColors) { colors = inColors.ToArray(); }
	}

	public sealed class AudioClip : Object
	{
		public float length { get; private set; }
		public int samples { get; private set; }
		public int channels { get; private set; } = 1;
		public int frequency { get; private set; } = 44100;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
		}
		/// <summary>
		/// GetData leaves the buffer untouched and SetData ignores its samples, while in Unity they
		/// read and write the clip's audio data.
		/// </summary>
		public bool GetData(float[] data, int offsetSamples) { return true; }
		public bool SetData(float[] data, int offsetSamples) { return true; }
	}

	public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
	public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
	public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
	public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

	public struct CharacterInfo
	{
		public int index;
		public int size;
		public FontStyle style;
		public int advance { get; set; }
		public int glyphWidth { get; set; }
		public int glyphHeight { get; set; }
		public int minX { get; set; }
		public int maxX { get; set; }
		public int minY { get; set; }
		public int maxY { get; set; }
		public int bearing { get; set; }
	}

	public sealed class Font : Object
	{
		public Font() { }
		public Font(string name) { this.name = name; }
		public Material material { get; set; }
		public string[] fontNames { get; set; } = new string[0];
		public bool dynamic { get { return true; } }
		public int fontSize { get { return 16; } }
		public int ascent { get { return 12; } }
		public int lineHeight { get { return 16; } }
		public bool HasCharacter(char c) { return true; }
		public void RequestCharactersInTexture(string characters) { }
		public void RequestCharactersInTexture(string characters, int size) { }
		public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
		// A fixed-width measure: each glyph advances half the font size.
		public bool GetCharacterInfo(char ch, out CharacterInfo info) { return GetCharacterInfo(ch, out info, 16, FontStyle.Normal); }
		public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info, size, FontStyle.Normal); }
		/// <summary>
		/// Returns true for every character, while Unity returns false for a character that has not
		/// been requested into the font texture.
		/// </summary>
		public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
		{
			int s = size > 0 ? size : 16;
			info = new CharacterInfo { index = ch, size = s, style = style, advance = s / 2, glyphWidth = s / 2, glyphHeight = s, maxX = s / 2, maxY = s };
			return true;
		}
		public static Font CreateDynamicFontFromOSFont(string fontname, int size) { return new Font(fontname); }
		public static Font CreateDynamicFontFromOSFont(string[] fontnames, int size) { return new Font(fontnames.Length > 0 ? fontnames[0] : ""); }
		/// <summary>
		/// No installed fonts are listed, and textureRebuilt drops its handlers, so they never run.
		/// </summary>
		public static string[] GetOSInstalledFontNames() { return new string[0]; }
		public static event Action<Font> textureRebuilt { add { } remove { } }
	}

	public class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset() : this(new byte[0]) { }
		public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? "")) { }
		internal TextAsset(byte[] bytes) { data = bytes; }
		public string text { get { return Encoding.UTF8.GetString(data); } }
		public byte[] bytes { get { return data; } }
		public override string ToString() { return text; }
	}
}
