using System;
using Sh.ResourceLoading.Requests;
using UnityEngine;

namespace Sh.ResourceLoading.AssetBundles
{
	/// <summary>
	/// Wrapper around a loading or loaded asset bundle.
	/// </summary>
	public interface IAssetBundleWrapper
	{
		bool IsReady();

		// Проверяет, что бандл закончил работу, то есть:
		// 1. Если бандл удачно загружен, вернёт true.
		// 2. Если была ошибка, вернёт true.
		// 3. Если запросили отмену, второй раз вернёт true только после того, как бандл реально отменится.
		// Если запрос ещё работает, вернёт false
		bool DidFinishLoading();

		/// <summary>
		/// True also unloads assets already taken from the bundle.
		/// </summary>
		void Unload(bool unloadAllLoadedObjects);
		string[] GetAllAssetNames();
		T LoadAsset<T>(string assetName) where T : UnityEngine.Object;
		bool Contains(string assetName);
		/// <summary>
		/// Marks the bundle as one that is reloaded from disk by CleanUpOnReloadGame.
		/// </summary>
		void DoNotDestroyOnReload();
	}

	/// <summary>
	/// Loads, caches and unloads asset bundles by name.
	/// </summary>
	public interface IAssetBundlesCollection
	{
		/// <summary>
		/// Returns at once; poll IsReady or DidFinishLoading on the wrapper.
		/// </summary>
		IAssetBundleWrapper GetAssetBundleAsync(string name, bool immediateLoadFromBytes);
		/// <summary>
		/// Either the callback or onError is called; doNotCancelOnReload keeps the request alive
		/// across a game reload.
		/// </summary>
		IResourcesRequest<FakeRequestResult> GetAssetsFromBundleAsync<T>(string name, Action<UnityEngine.Object[]> callback, Action onError = null, bool doNotCancelOnReload = false) where T : UnityEngine.Object;
		IAssetBundleWrapper GetLocal(string name);

		/// <summary>
		/// Выгружает все бандлы из памяти, в том числе бандлы, помеченные как "не уничтожать при выгрузке" (умные бандлы).
		/// Умные бандлы будут синхронно снова загружены с диска в той же последовательности, в которой они были загружены до этого.
		/// </summary>
		void CleanUpOnReloadGame();

		// Пишет debug-строку со всеми assetbundle
		void LogDebugInfo();
	}
}
