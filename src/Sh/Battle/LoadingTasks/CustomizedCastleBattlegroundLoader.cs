/*
 * Loads a clan castle battlefield from separate customizable parts: a castle prefab whose roof,
 * walls, weather and flag are then customized, plus background and bridge prefabs. The constructor
 * registers the instance as the current customize view controller and reads the chosen item id per
 * category. StartLoading runs the castle chain (the castle load, then four customizations in
 * parallel) alongside the background and bridge loads. Every nested task reads the castle from the
 * shared castle load task. When all finish, the three objects share one position, the background's
 * ambient settings go to the castle, and the caller gets the background.
 */
using System;
using Sh.Location;
using Sh.Loading;
using Sh.Loading.Tasks;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh.Battle.LoadingTasks
{
	public class CustomizedCastleBattlegroundLoader : IBattlegroundLoaderImpl, ICustomizeViewController
	{
		public event Action<int> BridgeLoaded;
		public event Action<int> BackgroundLoaded;
		public event Action<int> WallsLoaded;

		/// <summary>
		/// Each id defaults to 1 when no customize items are given or a category is absent; the
		/// constructor may overwrite them, which readonly fields allow there.
		/// </summary>
		private readonly int _roofId = 1;
		private readonly int _wallId = 1;
		private readonly int _backId = 1;
		private readonly int _bridgeId = 1;
		private readonly int _weatherId = 1;
		private readonly int _flagId = 1;

		/// <summary>
		/// Joined with a folder, quality and platform by GetFullAssetName to form the castle bundle
		/// path.
		/// </summary>
		public static readonly string _castlePrefabName = "battle_background_castlecustomized";
		private readonly ClanInfo _defenderClan;

		private ParallelTasksCollection _mainLoadingTask;
		private LoadPrefabWithLightmapTask _loadCastleObjectTask;
		private Action<UnityEngine.GameObject> _onGraphicsLoaded;
		private LoadPrefabWithLightmapTask _loadBackgroundTask;
		private LoadPrefabWithLightmapTask _loadBridgeTask;

		private LoadCustomizedWallsTask _loadCustomizedWallsTask;

		#region Encapsulated loading tasks

		/// <summary>
		/// Customizes the roof through the castle's first child; it reads LoadedObject in Perform,
		/// so it must run after the castle load, which is why it sits after that load in a
		/// sequenced collection.
		/// </summary>
		private class LoadCustomizedRoofTask : LoadingBaseTask
		{
			private readonly LoadPrefabWithLightmapTask _loadCastleTask;
			private readonly int _itemId;

			public LoadCustomizedRoofTask(LoadPrefabWithLightmapTask loadCastleTask, int itemId)
			{
				_loadCastleTask = loadCastleTask;
				_itemId = itemId;
			}

			protected override void Perform()
			{
				GameObject castle = _loadCastleTask.LoadedObject;

				var roofLoader = castle.AddComponent<CustomizeRoofLoader>();

				var roofRenderer = castle.transform.GetChild(0).GetComponent<Renderer>();
				// Material 1 of the first child's renderer is used for the roof; the walls task
				// uses material 0 of the same renderer.
				roofLoader.Init(roofRenderer.sharedMaterials[1]);
				roofLoader.Load(_itemId, Finished);
			}
		}

		/// <summary>
		/// Works like the roof task on material 0, but keeps its loader so GetWallsTexture can read
		/// the loaded texture, and passes the view controller on to that loader.
		/// </summary>
		private class LoadCustomizedWallsTask : LoadingBaseTask
		{
			private readonly LoadPrefabWithLightmapTask _loadCastleTask;
			private readonly int _itemId;
			private readonly ICustomizeViewController _customizeViewController;

			public LoadCustomizedWallsTask(LoadPrefabWithLightmapTask loadCastleTask, int itemId, ICustomizeViewController customizeViewController)
			{
				_loadCastleTask = loadCastleTask;
				_itemId = itemId;
				_customizeViewController = customizeViewController;
			}
			
			public CustomizeWallsLoader Loader { get; private set; }

			protected override void Perform()
			{
				GameObject castle = _loadCastleTask.LoadedObject;

				Loader = castle.AddComponent<CustomizeWallsLoader>();
				
				var wallsRenderer = castle.transform.GetChild(0).GetComponent<Renderer>();
				Loader.Init(wallsRenderer.sharedMaterials[0], _customizeViewController);
				Loader.Load(_itemId, Finished);
			}
		}

		/// <summary>
		/// Loads the weather item onto the castle, wiring in an ambient controller and, when found,
		/// an audio controller.
		/// </summary>
		private class LoadCustomizedWeatherTask : LoadingBaseTask
		{
			private readonly LoadPrefabWithLightmapTask _loadCastleTask;
			private readonly int _weatherId;

			private CustomizeWeatherLoader _loader;

			public LoadCustomizedWeatherTask(LoadPrefabWithLightmapTask loadCastleTask, int weatherId)
			{
				_weatherId = weatherId;
				_loadCastleTask = loadCastleTask;
			}

			protected override void Perform()
			{
				ICustomizeAudioController audioController = null;
				// A path starting with / searches only root objects; if none is found the loader
				// gets a null audio controller.
				GameObject audioObj = GameObject.Find("/Audio");
				if (audioObj != null)
				{
					audioController = audioObj.GetComponent<ICustomizeAudioController>();
				}

				GameObject castle = _loadCastleTask.LoadedObject;
				// An existing controller is reused, so this task and OnTasksFinished work with one
				// ambient controller on the castle.
				var ambientController = _loadCastleTask.LoadedObject.GetComponent<CustomizedAmbientController>();
				if (ambientController == null)
				{
					ambientController = _loadCastleTask.LoadedObject.AddComponent<CustomizedAmbientController>();
				}
				
				_loader = castle.AddComponent<CustomizeWeatherLoader>();
				_loader.Init(ambientController, audioController, false);
				_loader.Load(_weatherId, OnLoaded);
			}
			
			private void OnLoaded()
			{
				if (_loader.LoadedObject != null)
				{
					// A loaded weather object sits 4 units back along the castle's local z axis.
					_loader.LoadedObject.transform.localPosition = new Vector3(0, 0, -4);
				}

				Finished();
			}
		}

		/// <summary>
		/// Applies the flag material from settings to the castle's FlagStatic mesh and acts as the
		/// flag renderer provider, exposing that one static mesh filter and no waving ones.
		/// </summary>
		private class LoadCustomizedFlagTask : LoadingBaseTask, ICustomizeFlagRendererProvider
		{
			private readonly LoadPrefabWithLightmapTask _loadCastleTask;
			private readonly int _flagId;
			private readonly ClanInfo _defenderClan;
			private MeshFilter _flagFilter;

			public LoadCustomizedFlagTask(LoadPrefabWithLightmapTask loadCastleTask, int flagId, ClanInfo defenderClan)
			{
				_loadCastleTask = loadCastleTask;
				_flagId = flagId;
				_defenderClan = defenderClan;
			}

			protected override void Perform()
			{
				GameObject castle = _loadCastleTask.LoadedObject;
				var staticFlag = _loadCastleTask.LoadedObject.transform.Find("FlagStatic");

				var flagRenderer = staticFlag.GetComponent<MeshRenderer>();
				
				var customizeFlagSettings = CustomizeFlagSettings.Load();
				flagRenderer.sharedMaterial = customizeFlagSettings.flagMaterial;

				_flagFilter = staticFlag.GetComponent<MeshFilter>();

				var flagLoader = castle.AddComponent<CustomizeFlagLoader>();
				flagLoader.Init(customizeFlagSettings, this);
				// With no defender clan the emblem is set to null.
				flagLoader.SetClanEmblem(_defenderClan == null ? null : _defenderClan.Standard);
				flagLoader.Load(_flagId, Finished);
			}

			/// <summary>
			/// The filter is stored in Perform; called earlier, the array holds null.
			/// </summary>
			public System.Collections.Generic.IEnumerable<MeshFilter> GetStaticFlags()
			{
				return new[] {_flagFilter};
			}

			public System.Collections.Generic.IEnumerable<MeshFilter> GetWavingFlags()
			{
				return new MeshFilter[0];
			}
		}

		#endregion

		public CustomizedCastleBattlegroundLoader(CurrentCustomizeItems customizeItems, ClanInfo defenderClan)
		{
			// Registered before the null check, so the instance becomes the controller even with
			// no customize items.
			CustomizeViewController.Set(this);
			_defenderClan = defenderClan;

			if (customizeItems == null)
			{
				return;
			}
			
			// A later item of the same category overwrites an earlier one; unlisted categories
			// keep id 1.
			foreach (CustomizeCastleItem item in customizeItems.ItemsList)
			{
				switch (item.CategoryType)
				{
					case CustomizeCastleType.CUSTOMIZE_ROOFTOP:
						_roofId = item.ItemId;
						break;
					case CustomizeCastleType.CUSTOMIZE_FLAG:
						_flagId = item.ItemId;
						break;
					case CustomizeCastleType.CUSTOMIZE_WALLS:
						_wallId = item.ItemId;
						break;
					case CustomizeCastleType.CUSTOMIZE_BACKGROUND:
						_backId = item.ItemId;
						break;
					case CustomizeCastleType.CUSTOMIZE_BRIDGE:
						_bridgeId = item.ItemId;
						break;
					case CustomizeCastleType.CUSTOMIZE_WEATHER:
						_weatherId = item.ItemId;
						break;
				}
			}
		}
		
		/// <summary>
		/// Only the top collection is aborted, and the reference is cleared even when nothing was
		/// running.
		/// </summary>
		public void Abort()
		{
			if (_mainLoadingTask != null)
			{
				_mainLoadingTask.Abort();
			}

			_mainLoadingTask = null;
		}

		public void StartLoading(Action<GameObject> onLoaded, Action<float> onProgress)
		{
			_onGraphicsLoaded = onLoaded;

			_mainLoadingTask = new ParallelTasksCollection();

			// Castle first, then its customizations, because the customize tasks read the castle's
			// LoadedObject.
			var castleObjectTasks = new SequencedTasksCollection(true);
			const float castleLoadProgress = 1f;
			
			// Per-load progress is dropped here; overall progress is reported through the
			// collection's onProgress.
			_loadCastleObjectTask = new LoadPrefabWithLightmapTask(GetCastleBundleName(), _ => { });
			castleObjectTasks.AddTask(_loadCastleObjectTask, castleLoadProgress);

			var castleCustomizeTask = new ParallelTasksCollection();
			const float castleCustomizeWeight = 1f;

			castleCustomizeTask.AddTask(new LoadCustomizedRoofTask(_loadCastleObjectTask, _roofId), castleCustomizeWeight);
			_loadCustomizedWallsTask = new LoadCustomizedWallsTask(_loadCastleObjectTask, _wallId, this);
			castleCustomizeTask.AddTask(_loadCustomizedWallsTask, castleCustomizeWeight);
			castleCustomizeTask.AddTask(new LoadCustomizedWeatherTask(_loadCastleObjectTask, _weatherId), castleCustomizeWeight);
			castleCustomizeTask.AddTask(new LoadCustomizedFlagTask(_loadCastleObjectTask, _flagId, _defenderClan), castleCustomizeWeight);

			castleObjectTasks.AddTask(castleCustomizeTask, castleCustomizeWeight);

			// The background and bridge item definitions are looked up by id for their battle
			// prefab names, lowercased, and turned into bundle paths; these loads do not depend on
			// the castle and run beside it.
			_loadBackgroundTask = new LoadPrefabWithLightmapTask(GetBackgroundBundleName(DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_BACKGROUND, _backId, true).BattlePrefabName.ToLower()), _ => { });
			_loadBridgeTask = new LoadPrefabWithLightmapTask(GetBridgeBundleName(DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_BRIDGE, _bridgeId, true).BattlePrefabName.ToLower()), _ => { });
			
			// Each top-level branch has weight 1, as do the castle load and its customization
			// group inside the chain.
			_mainLoadingTask.AddTask(castleObjectTasks, castleLoadProgress);
			_mainLoadingTask.AddTask(_loadBackgroundTask, 1f);
			_mainLoadingTask.AddTask(_loadBridgeTask, 1f);

			_mainLoadingTask.Start(OnTasksFinished, onProgress);
		}

		/// <summary>
		/// Raises BridgeLoaded with the item id when at least one handler is subscribed; the
		/// background and walls dispatchers below do the same for their events.
		/// </summary>
		public void DispatchBridgeLoaded(int itemId)
		{
			if (BridgeLoaded != null)
				BridgeLoaded(itemId);
		}

		public void DispatchBackgroundLoaded(int itemId)
		{
			if (BackgroundLoaded != null)
				BackgroundLoaded(itemId);
		}

		public void DispatchWallsLoaded(int itemId)
		{
			if (WallsLoaded != null)
				WallsLoaded(itemId);
		}

		/// <summary>
		/// Needs StartLoading to have created the walls task and that task to have run Perform,
		/// since Loader is set there.
		/// </summary>
		public Texture GetWallsTexture()
		{
			return _loadCustomizedWallsTask.Loader.GetLoadedTexture();
		}

		public int GetBackgroundId()
		{
			return _backId;
		}

		public int GetBridgeId()
		{
			return _bridgeId;
		}

		private void OnTasksFinished()
		{
			// Castle, background and bridge share this local position so the separately loaded
			// parts line up.
			var position = new Vector3(9, 1, 0);
			_loadCastleObjectTask.LoadedObject.transform.localPosition = position;
			var ambientController = _loadCastleObjectTask.LoadedObject.GetComponent<CustomizedAmbientController>();
			if (ambientController == null)
			{
				ambientController = _loadCastleObjectTask.LoadedObject.AddComponent<CustomizedAmbientController>();
			}
			// The background prefab carries the ambient settings applied to the castle's
			// controller.
			ambientController.SetAmbientParams(_loadBackgroundTask.LoadedObject.GetComponent<CustomizedAmbient>());

			_loadBackgroundTask.LoadedObject.transform.localPosition = position;
			_loadBridgeTask.LoadedObject.transform.localPosition = position;

			if (_onGraphicsLoaded != null)
			{
				// The caller receives the background object, not the castle or bridge.
				_onGraphicsLoaded(_loadBackgroundTask.LoadedObject);
			}

			// Castle battles use the main battle music, with no boss variant.
			Main.Instance.Audio.PlayMusic("Music_Battle_main");
		}
		
		public static string GetCastleBundleName()
		{
			return GetFullAssetName(
				"assets/customizations/CastleCustomizations/BattleBackgrounds/", 
				_castlePrefabName);
		}

		public static string GetBackgroundBundleName(string prefabName)
		{
			return GetFullAssetName(
				"assets/customizations/CastleCustomizations/BattleBackgrounds/",
				prefabName);
		}

		public static string GetBridgeBundleName(string prefabName)
		{
			return GetFullAssetName(
				"assets/customizations/CastleCustomizations/BattleBridges/",
				prefabName);
		}

		/// <summary>
		/// For the castle this gives
		/// assets/customizations/CastleCustomizations/BattleBackgrounds/battle_background_castlecustomized_&lt;quality&gt;_&lt;platform&gt;.unity3d;
		/// nothing is lowercased here.
		/// </summary>
		public static string GetFullAssetName(string assetFolder, string assetName)
		{
			var bundleName = string.Format("{0}{1}_{2}_{3}.unity3d",
				assetFolder,
				assetName,
				DeviceUtils.GetGraphicsQualityAsString(),
				DeviceUtils.Platform());

			return bundleName;
		}
	}
}
