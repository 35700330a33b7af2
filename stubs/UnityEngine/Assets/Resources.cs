// The engine's stand-in: Resources and AssetBundle. Prefabs and art are engine assets that are not
// written: a prefab (GameObject or component) loads as a blank placeholder GameObject, art as blank
// art; a TextAsset loads from <Application.dataPath>/Resources/<path>.* when such a file exists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class ResourceRequest : AsyncOperation
	{
		internal Object loaded;
		public Object asset { get { return loaded; } }
	}

	public class AssetBundleRequest : AsyncOperation
	{
		internal Object loaded;
		internal Object[] loadedAll = new Object[0];
		public Object asset { get { return loaded; } }
		public Object[] allAssets { get { return loadedAll; } }
	}

	public class AssetBundleCreateRequest : AsyncOperation
	{
		internal AssetBundle bundle;
		public AssetBundle assetBundle { get { return bundle; } }
	}

	internal static class AssetLoader
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		// The host's builders of the prefabs of a folder whose content only the game knows.
		internal static readonly Dictionary<string, Action<GameObject>> builders = new Dictionary<string, Action<GameObject>>();

		// The asset of that type for the path: the same object each time, as the engine gives; a prefab is
		// one GameObject whether it is asked for as an Object, a GameObject or one of its components.
		internal static Object Load(string path, Type type)
		{
			bool prefab = type == typeof(Object) || typeof(GameObject) == type || typeof(Component).IsAssignableFrom(type);
			var key = (prefab ? typeof(GameObject) : type).FullName + "|" + path;
			if (!cache.TryGetValue(key, out var found) || !found)
			{
				found = prefab ? Prefab(path ?? "") : Create(path, type);
				if (found != null) cache[key] = found;
			}
			if (!(found is GameObject go) || !typeof(Component).IsAssignableFrom(type)) return found;
			if (type.IsAbstract || type.ContainsGenericParameters) return null;
			return go.GetComponent(type) ?? go.AddComponent(type);
		}

		// A blank placeholder, or, in a folder whose prefabs the host builds, what the host puts in it.
		static GameObject Prefab(string path)
		{
			var builder = builders.FirstOrDefault(b => path.StartsWith(b.Key + "/")).Value;
			if (builder == null) return Placeholders.Prefab(Path.GetFileName(path));
			var go = new GameObject(Path.GetFileName(path), true);
			builder(go);
			return go;
		}

		static Object Create(string path, Type type)
		{
			var name = Path.GetFileName(path ?? "");
			if (type == typeof(TextAsset)) return LoadText(path);
			if (type == typeof(Sprite)) return Sprite.Blank(name);
			if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(2, 2) { name = name };
			if (type == typeof(Material)) return new Material((Shader)null) { name = name };
			if (type == typeof(AudioClip)) return AudioClip.Create(name, 0, 1, 44100, false);
			if (type == typeof(Font)) return new Font(name);
			if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract) { var so = ScriptableObject.CreateInstance(type); so.name = name; Placeholders.FillFields(so, 0); return so; }
			if (!type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null) { var o = (Object)Activator.CreateInstance(type); o.name = name; return o; }
			return null;
		}

		static TextAsset LoadText(string path)
		{
			var dir = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			var file = Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault();
			return file == null ? null : new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
		}
	}

	public static class Resources
	{
		public static Object Load(string path) { return AssetLoader.Load(path, typeof(Object)); }
		public static Object Load(string path, Type systemTypeInstance) { return AssetLoader.Load(path, systemTypeInstance); }
		public static T Load<T>(string path) where T : Object { return AssetLoader.Load(path, typeof(T)) as T; }
		public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
		public static ResourceRequest LoadAsync(string path, Type type)
		{
			var r = new ResourceRequest { loaded = AssetLoader.Load(path, type) };
			r.Complete();
			return r;
		}
		public static void UnloadAsset(Object assetToUnload) { }
		public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Complete(); return op; }
	}

	// A bundle whose file exists: its assets are blank placeholders like Resources' prefabs.
	public class AssetBundle : Object
	{
		static readonly List<AssetBundle> loaded = new List<AssetBundle>();
		string[] assetNames = new string[0];

		static AssetBundle Open(string name)
		{
			var b = new AssetBundle { name = name };
			loaded.Add(b);
			return b;
		}
		// A bundle's bytes may list its assets, one a line as "Type name" (for example "GameObject
		// background" or "Texture2D roof"; a TextAsset may add its bytes in base64); the bundle then gives placeholders of those, as Resources
		// gives. Other bytes make a bundle without assets.
		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			if (binary == null || binary.Length == 0) return null;
			var b = Open("memory");
			const string header = "assets\n";
			var text = System.Text.Encoding.UTF8.GetString(binary);
			if (!text.StartsWith(header)) return b;
			foreach (var line in text.Substring(header.Length).Split('\n'))
			{
				var parts = line.Trim().Split(' ');
				if (parts.Length != 2 && parts.Length != 3) continue;
				var type = typeof(Object).Assembly.GetTypes().FirstOrDefault(t => t.Name == parts[0] && typeof(Object).IsAssignableFrom(t));
				if (type == null) continue;
				b.assets.Add(new KeyValuePair<string, Type>(parts[1], type));
				if (parts.Length == 3 && type == typeof(TextAsset)) b.texts[parts[1]] = Convert.FromBase64String(parts[2]);
			}
			b.assetNames = b.assets.Select(a => a.Key).ToArray();
			return b;
		}
		readonly List<KeyValuePair<string, Type>> assets = new List<KeyValuePair<string, Type>>();
		// A text asset's line may end with its bytes in base64.
		readonly Dictionary<string, byte[]> texts = new Dictionary<string, byte[]>();
		public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return LoadFromMemory(binary); }
		public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return Request(LoadFromMemory(binary)); }
		public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc) { return LoadFromMemoryAsync(binary); }
		static AssetBundleCreateRequest Request(AssetBundle b) { var r = new AssetBundleCreateRequest { bundle = b }; r.Complete(); return r; }

		public bool Contains(string name) { return true; }
		public string[] GetAllAssetNames() { return assetNames; }
		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public Object LoadAsset(string name, Type type) { return (type.IsAssignableFrom(typeof(TextAsset)) ? Text(name) : null) ?? AssetLoader.Load(this.name + "/" + name, type); }
		public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
		public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
		public T[] LoadAllAssets<T>() where T : Object { return LoadAllAssets(typeof(T)).Cast<T>().ToArray(); }
		public Object[] LoadAllAssets(Type type)
		{
			return assets.Where(a => type.IsAssignableFrom(a.Value))
				.Select(a => Text(a.Key) ?? AssetLoader.Load(name + "/" + a.Key, a.Value))
				.Where(o => o != null).ToArray();
		}
		// The text asset of that name with the bytes its line gives; null if its line gives none.
		TextAsset Text(string name) { return texts.TryGetValue(name, out var bytes) ? new TextAsset(bytes) { name = name } : null; }
		public AssetBundleRequest LoadAllAssetsAsync() { return LoadAllAssetsAsync(typeof(Object)); }
		public AssetBundleRequest LoadAllAssetsAsync<T>() { return LoadAllAssetsAsync(typeof(T)); }
		public AssetBundleRequest LoadAllAssetsAsync(Type type) { var r = new AssetBundleRequest(); r.loadedAll = LoadAllAssets(type); r.loaded = r.loadedAll.FirstOrDefault(); r.Complete(); return r; }
		public void Unload(bool unloadAllLoadedObjects) { loaded.Remove(this); }
	}
}
