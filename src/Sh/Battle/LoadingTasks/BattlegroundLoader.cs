/*
 * Picks a background scene for a battle, loads its asset bundle, adjusts the loaded object and
 * starts the matching music. A constructor resolves a background key, either from the travel
 * point's battle background or from the battle's own background id. It then looks up the scene
 * name, music and optional post-load hook in a static table. StartLoading builds the bundle path
 * from the scene name, graphics quality and platform, then runs a load task. OnTaskFinished moves
 * the object, runs the hook, plays the music and hands the object to the caller's callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Sh.Location;
using Sh.Loading;
using Sh.Loading.Tasks;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;
using Resources = UnityEngine.Resources;

namespace Sh.Battle.LoadingTasks
{
	public class BattlegroundLoader : IBattlegroundLoaderImpl
	{
		/// <summary>
		/// When true, the boss theme replaces the background's own music.
		/// </summary>
		private readonly bool _isBossBattle;

		private struct BattleSceneSettings
		{
			public readonly string SceneName;
			public readonly string Music;
			public readonly Action<GameObject> OnLoadedCallback;

			public BattleSceneSettings(string sceneName, string music, Action<GameObject> onLoadedCallback = null)
			{
				SceneName = sceneName;
				Music = music;
				OnLoadedCallback = onLoadedCallback;
			}
		}

		private readonly BattleSceneSettings _battleSceneSettings;

		private static string _bossPointAudioTheme = "Music_Battle_Boss";

		private LoadPrefabWithLightmapTask _loadingTask;
		private Action<GameObject> _onLoaded;
		
		public BattlegroundLoader(BattleData data)
		{
			string backgroundId;
			// A travel point id takes precedence over a background id, and only a BOSS travel
			// point sets the boss flag in this constructor.
			if (data.InitialState.HasTravelPointId)
			{
				TravelPoint travelPoint = DataHelper.TravelMap.GetTravelPointById(data.InitialState.TravelPointId);
				backgroundId = travelPoint.BattleBackground.ToString();
				_isBossBattle = (travelPoint.PointType == TravelPoint.Types.Type.BOSS);
			}
			else
			{
				backgroundId = data.InitialState.BackgroundId;
				_isBossBattle = false;
			}

			// The key is an enum name; an id missing from the table makes the dictionary indexer
			// throw KeyNotFoundException.
			_battleSceneSettings = BattleBackgrounds[backgroundId];
		}

		public BattlegroundLoader(string backgroundId, bool isBossBattle)
		{
			_isBossBattle = isBossBattle;
			_battleSceneSettings = BattleBackgrounds[backgroundId];
		}

		/// <summary>
		/// Keys are the enum names of the backgrounds, so a raw background id must use the same
		/// spelling as BattleBackground.ToString(). Only the forest and dungeon entries carry a
		/// post-load hook.
		/// </summary>
		private static readonly Dictionary<string, BattleSceneSettings> BattleBackgrounds = new Dictionary<string, BattleSceneSettings>
		{
			{TravelPoint.Types.Background.FOREST.ToString(),
				new BattleSceneSettings("Battle_Background_01", "Music_Battle_main", OnForestLoaded)},
			{TravelPoint.Types.Background.DARK_FOREST.ToString(),
				new BattleSceneSettings("Battle_Background_02", "Music_Battle_main")},
			{TravelPoint.Types.Background.ELF_FOREST.ToString(),
				new BattleSceneSettings("Battle_Background_03", "Music_Battle_main")},
			{TravelPoint.Types.Background.VOLCANIC.ToString(),
				new BattleSceneSettings("Battle_Background_04", "Music_Battle_main")},
			{TravelPoint.Types.Background.ABANDONED_CITY.ToString(),
				new BattleSceneSettings("Battle_Background_05", "Music_Battle_main")},
			{TravelPoint.Types.Background.ICE_WASTELAND.ToString(),
				new BattleSceneSettings("Battle_Background_06", "Music_Battle_main")},
			{TravelPoint.Types.Background.SCORCHED_EARTH.ToString(),
				new BattleSceneSettings("Battle_Background_07", "Music_Battle_main")},
			{TravelPoint.Types.Background.TOURNEY_ARENA.ToString(),
				new BattleSceneSettings("Battle_Background_08", "Music_Battle_Arena")},
			{TravelPoint.Types.Background.CHINESE.ToString(),
				new BattleSceneSettings("Battle_Background_09", "Music_Battle_main")},
			{TravelPoint.Types.Background.CLAN_WAR.ToString(),
				new BattleSceneSettings("Battle_Background_10", "Music_Battle_main")},
			{TravelPoint.Types.Background.CRUSADE.ToString(),
				new BattleSceneSettings("Battle_Background_11", "Music_Battle_main")},
			{TravelPoint.Types.Background.NEW_YEAR.ToString(),
				new BattleSceneSettings("Battle_Background_NY", "Music_Battle_main")},
			{TravelPoint.Types.Background.EGYPT.ToString(),
				new BattleSceneSettings("Battle_Background_Egypt", "Music_Battle_main")},
			{TravelPoint.Types.Background.DUNGEON.ToString(),
				new BattleSceneSettings("Battle_Background_Dungeon", "Music_Battle_main", OnDungeonLoaded)},
			{TravelPoint.Types.Background.JUNGLE.ToString(),
				new BattleSceneSettings("Battle_Background_Jungle", "Music_Battle_main")},
			{TravelPoint.Types.Background.COOPS.ToString(),
				new BattleSceneSettings("Battle_Background_Coops", "Music_Battle_main")},
			{TravelPoint.Types.Background.SUMMER.ToString(),
				new BattleSceneSettings("Battle_Background_Summer", "Music_Battle_main")}
		};

		public void Abort()
		{
			AbortTask();
		}
		
		/// <summary>
		/// Also called at the start of StartLoading, so starting again cancels any load still
		/// running; with nothing loading it does nothing.
		/// </summary>
		private void AbortTask()
		{
			if (_loadingTask != null)
			{
				_loadingTask.Abort();
				_loadingTask = null;
			}
		}

		public void StartLoading(Action<GameObject> onLoaded, Action<float> onProgress)
		{
			_onLoaded = onLoaded;
			AbortTask();

			// For Battle_Background_01 this gives
			// battle_background_01_<quality>_<platform>.unity3d, with quality and platform strings
			// from DeviceUtils.
			string bundleName = $"{_battleSceneSettings.SceneName.ToLower()}_{DeviceUtils.GetGraphicsQualityAsString()}_{DeviceUtils.Platform()}.unity3d";
			string fullBundleName = "assets/battlefields/".ToLower() + bundleName;

			_loadingTask = new LoadPrefabWithLightmapTask(fullBundleName, onProgress);
			_loadingTask.Start(OnTaskFinished, onProgress);
		}

		private void OnTaskFinished()
		{
			GameObject loaded = _loadingTask.LoadedObject;

			Vector3 pos = loaded.transform.position;
			// Negating x and z turns the position half a turn about the vertical axis, e.g. (3, 1,
			// 5) becomes (-3, 1, -5).
			loaded.transform.position = new Vector3(-pos.x, pos.y, -pos.z);
			loaded.name = _battleSceneSettings.SceneName;

			if (_battleSceneSettings.OnLoadedCallback != null)
			{
				_battleSceneSettings.OnLoadedCallback(loaded);
			}

			Main.Instance.Audio.PlayMusic(_isBossBattle ? _bossPointAudioTheme : _battleSceneSettings.Music);

			// Clearing before the callback means an Abort or StartLoading made from inside it
			// finds no task to abort.
			_loadingTask = null;

			if (_onLoaded != null)
			{
				_onLoaded(loaded);
			}
		}

		/// <summary>
		/// Among the direct children whose name contains V followed by digits, keeps one random
		/// child active, hides the rest and moves all of them to the parent's origin. IsMatch
		/// matches anywhere in the name, so TreeV12 counts as well as V1. With no match nothing
		/// changes.
		/// </summary>
		private static void OnForestLoaded(GameObject battlefieldObject)
		{
			var regex = new Regex("V[0-9]+");
			var trees = new List<Transform>();

			foreach (Transform child in battlefieldObject.transform)
			{
				if (regex.IsMatch(child.name))
				{
					trees.Add(child);
				}
			}

			if (trees.Count == 0)
			{
				return;
			}

			// The int overload excludes the upper bound, so with 3 trees the index is 0, 1 or 2.
			int visibleTree = UnityEngine.Random.Range(0, trees.Count);

			for (int i = 0; i < trees.Count; ++i)
			{
				trees[i].gameObject.SetActive(i == visibleTree);
				trees[i].localPosition = Vector3.zero;
			}
		}

		private static void OnDungeonLoaded(GameObject battlefieldObject)
		{
			// Loaded from a Resources folder and spawned as a child of the battlefield.
			const string resourcePath = "Prefabs/Battlegrounds/Scrooge";
			GameObject scrooge = Resources.Load<GameObject>(resourcePath);
			UnityEngine.Object.Instantiate(scrooge, battlefieldObject.transform);
		}
	}
}
