// The engine's stand-in: scenes. Engine scenes are not written: loading a scene by name or index, at the
// start of the next frame, destroys the root objects that were not kept by DontDestroyOnLoad, makes it the
// active scene and raises sceneLoaded (where the host puts the scene's objects); then the load is done.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public struct Scene
	{
		internal int handleValue;
		internal string sceneName;

		public string name { get { return sceneName ?? ""; } }
		public bool isLoaded { get { return handleValue != 0; } }
		public bool IsValid() { return handleValue != 0; }
		public GameObject[] GetRootGameObjects() { return SceneRegistryAccess.Roots(); }
		public void GetRootGameObjects(List<GameObject> rootGameObjects) { rootGameObjects.Clear(); rootGameObjects.AddRange(GetRootGameObjects()); }
		public static bool operator ==(Scene a, Scene b) { return a.handleValue == b.handleValue; }
		public static bool operator !=(Scene a, Scene b) { return !(a == b); }
		public override bool Equals(object other) { return other is Scene s && s == this; }
		public override int GetHashCode() { return handleValue; }
	}

	internal static class SceneRegistryAccess
	{
		internal static GameObject[] Roots() { return SceneRegistry.Roots.ToArray(); }
	}

	public static class SceneManager
	{
		static Scene active = new Scene { handleValue = 1, sceneName = "Main" };
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static event Action<Scene> sceneUnloaded;
		public static event Action<Scene, Scene> activeSceneChanged;

		public static Scene GetActiveScene() { return active; }
		public static Scene GetSceneByName(string name) { return name == active.name ? active : new Scene(); }
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { LoadSceneAsync(sceneBuildIndex, mode); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadSceneAsync(sceneName, mode); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Load(new Scene { handleValue = Math.Abs(sceneName.GetHashCode()) % 100000 + 2, sceneName = sceneName }, mode); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return Load(new Scene { handleValue = sceneBuildIndex + 1, sceneName = "Scene" + sceneBuildIndex }, mode); }

		static AsyncOperation Load(Scene scene, LoadSceneMode mode)
		{
			var op = new AsyncOperation();
			EngineHost.Post(() =>
			{
				try { Switch(scene, mode); }
				finally { op.Complete(); }
			});
			return op;
		}

		// The old scene's objects are gone before the new scene's appear.
		static void Switch(Scene scene, LoadSceneMode mode)
		{
			var old = active;
			if (mode == LoadSceneMode.Single)
			{
				foreach (var root in SceneRegistry.Roots.ToArray().Where(r => !r.dontDestroy)) Object.DestroyImmediate(root);
				sceneUnloaded?.Invoke(old);
				active = scene;
				Time.levelLoadTime = Time.timeAsDouble;
				activeSceneChanged?.Invoke(old, scene);
			}
			sceneLoaded?.Invoke(scene, mode);
		}
	}
}
