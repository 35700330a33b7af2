/*
 * Runs the presentation of one battle. RestartWithData resets the scene, builds the objects and
 * UI, and picks a displayer: it plays back a stored result or runs a BattleCalculator live. A
 * BattleUpdater component forwards Unity ticks, and each tick drives the displayer until it
 * completes. After that a finalizer it creates takes over, and Replay can restart the same
 * controller from the finalizer's result. BattleControllerHolder keeps at most one controller at a
 * time.
 */
using Sh.Battle.DisplayController;
using Sh.Battle.View;
using Sh.Defence;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using Sh.Utils.Log;
using System;
using Sh.Battle.Visualizers;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Battle
{
	public class BattleController
	{
		private readonly BattleScene _scene;
		private readonly IMutableScreenManager _screenManager;
		/// <summary>
		/// Not used here except to pass into the finalizer context.
		/// </summary>
		private readonly ResourcesCollection _travelPrice;
		private readonly BattleObjects _objects = new BattleObjects();
		/// <summary>
		/// Component on the scene root; destroying it stops the OnFixedUpdate and OnUpdate
		/// callbacks.
		/// </summary>
		private BattleUpdater _updater;
		private BattleData _data;
		private GameObject _effectsHolder;
		private Side _friendlySide;
		private BattleDisplayer _displayer;
		/// <summary>
		/// Null until the displayer completes; from then on it alone receives updates.
		/// </summary>
		private BattleFinalizer _finalizer;
		private BattleTimer _battleTimer;

		public BattleController(BattleScene scene, IMutableScreenManager screenManager, ResourcesCollection travelPrice)
		{
			_scene = scene;
			_screenManager = screenManager;
			_travelPrice = travelPrice;
		}

		public BattleScreen UI { get; private set; }

		public BattleUiEffectsPool BattleUiEffectsPool { get; private set; }
		
		public int ZoneNum { get; private set; }
		
		public void Play(BattleData data)
		{
			RestartWithData(data);
		}

		private void RestartWithData(BattleData battleData)
		{
			// Clearing first lets a replay reuse this controller without keeping the previous
			// updater, effects holder, objects and UI effects pool.
			Clear();

			_data = battleData;
			_friendlySide = GetFriendlySideFromState(_data.InitialState);

			// Must exist before _objects.Init, which takes its transform through GetEffectsParent.
			_effectsHolder = new GameObject("effects");
			_objects.Init(_data.InitialState.ObjectsList, _scene, GetEffectsParent());
			BattleUiEffectsPool = new BattleUiEffectsPool();
			BattleUiEffectsPool.Init();

			UI = _screenManager.ShowScreen<BattleScreen>();

			_battleTimer = new BattleTimer();
			// With the new wave visualizer the timer is not preset here and can be set through
			// StartTimer.
			if (!battleData.InitialState.UseNewChangeWaveVisualizer)
			{
				_battleTimer.Set((float)DataHelper.BattleData.GetBattleDurationForType(_data.InitialState.BattleType));
			}

			// Attacker changes for the local player id are passed only when a precalculated result
			// exists; otherwise null.
			_scene.Init(_data.InitialState, _battleTimer, _data.HasCalculatedBattleResult() ? _data.BattleResult.GetAttackerChangesForId(Game.Id) : null);

			int lastWaveNum;
			VisualizersFactory visualizersFactory = new VisualizersFactory(this, _data.InitialState.ObjectsList, battleData.InitialState.SummonsList);

			// A stored result is played back. Without one, the battle is calculated in real time,
			// and the UI gets the calculator and whether to send commands to the server.
			if (_data.HasCalculatedBattleResult())
			{
				_displayer = new AlreadyCalculatedBattleDisplayer(visualizersFactory, _battleTimer, _data.BattleResult);
				lastWaveNum = BattleEmulation.BattleHelper.GetLastWaveNum(_data.InitialState.ObjectsList);
			}
			else
			{
				BattleEmulation.BattleCalculator battleCalculator = BattleEmulation.BattleCalculator.InitBattleCalculator(battleData.InitialState, DataHelper.BattleDataProvider, null);
				_displayer = new RealtimeCalculatingBattleDisplayer(visualizersFactory, _battleTimer, battleCalculator);
				lastWaveNum = battleCalculator.LastWaveNum;
				UI.InitBattleData(battleCalculator, _data.ShouldSendCommandsToServer());
			}

			// The third argument is true when the local player is on the attacker side.
			UI.Init(_data, lastWaveNum, _friendlySide == Side.SIDE_ATTACKER, _battleTimer);

			if (_data.IsReplay && _data.InitialState.BattleType == BattleType.CRUSADE_BATTLE_TYPE)
			{
				UI.SetCustomReturnHandler(Main.Instance.Session.CrusadeManager.ReturnFromReplay,
					Localization.Get("LID.ClanWar.BattleEnd.Back"));
			}

			// Added last, so ticks start only after the displayer and the UI are ready.
			_updater = _scene.RootObject.AddComponent<BattleUpdater>();
			_updater.Init(OnFixedUpdate, OnUpdate);
		}

		public void StartTimer(float endTime)
		{
			_battleTimer.Set(endTime);
		}

		/// <summary>
		/// Unlike Clear, this stops units and the update loop but leaves the scene, effects holder,
		/// objects and UI effects pool in place.
		/// </summary>
		public void Abort()
		{
			_objects.StopUnits();
			_displayer = null;
			_finalizer?.Dispose();
			_finalizer = null;

			UnityEngine.Object.Destroy(_updater);
			_updater = null;
		}

		public void Dispose()
		{
			Clear();
		}

		private void Clear()
		{
			_scene.Clear();

			UnityEngine.Object.Destroy(_updater);
			_updater = null;
			UnityEngine.Object.Destroy(_effectsHolder);
			_effectsHolder = null;
			_objects.Clear();
			if (BattleUiEffectsPool != null)
			{
				BattleUiEffectsPool.Clear();
				BattleUiEffectsPool = null;
			}

			_displayer = null;
			_finalizer?.Dispose();
			_finalizer = null;
		}

		public void AddUnit(BattleUnit unit)
		{
			_objects.AddUnit(unit);
			this.UI.AddUnit(unit);
		}

		private void OnFixedUpdate(float deltaTime)
		{
			if (_displayer != null)
			{
				_displayer.FixedUpdate(deltaTime);
			}
		}

		/// <summary>
		/// The displayer and the finalizer take turns. On the tick the displayer completes, the
		/// finalizer is created and entered and the displayer is dropped, so finalizer updates
		/// start on the next tick.
		/// </summary>
		private void OnUpdate(float deltaTime)
		{
			if (_displayer != null)
			{
				_displayer.Update(deltaTime);

				if (_displayer.IsComplete())
				{
					_finalizer = _displayer.CreateBattleFinalizer();
					_finalizer.OnEnter(new BattleFinalizer.Context(_data, _scene, _screenManager, _objects, _friendlySide, Replay, _travelPrice));
					_displayer = null;
				}
			}
			else if (_finalizer != null)
			{
				_finalizer.Update(deltaTime);
			}
		}

		public IVisualizedBattleObject GetObjectById(int id)
		{
			return _objects.GetObjectById(id);
		}

		public Transform GetEffectsParent()
		{
			return _effectsHolder.transform;
		}

		public Side GetFriendlySide()
		{
			return _friendlySide;
		}

		public BattleUnit GetUnitById(int id)
		{
			return _objects.GetUnitById(id);
		}

		/// <summary>
		/// Handed to the finalizer context as a callback. It needs a finalizer with a result;
		/// otherwise it logs and does nothing.
		/// </summary>
		private void Replay()
		{
			if (_finalizer == null || _finalizer.Result == null)
			{
				Logger.Error("BattleController.RestartCurrentBattle no finish result");
				return;
			}

			RestartWithData(BattleData.CreateForReplayAfterBattle(_finalizer.Result));
		}

		/// <summary>
		/// Checks run in order. The main tutorial gives attacker, then attacker info for the local
		/// id gives attacker, then a matching defender id gives defender. Any other case falls back
		/// to attacker.
		/// </summary>
		private static Side GetFriendlySideFromState(BattleInitialState initialState)
		{
			if (Main.Instance.Session.Tutorial.IsUnderMainTutorial())
			{
				return Side.SIDE_ATTACKER;
			}

			if (initialState.HasAttackerInfoForId(Game.Id))
			{
				return Side.SIDE_ATTACKER;
			}

			if (initialState.Defender.Id == Game.Id)
			{
				return Side.SIDE_DEFENDER;
			}

			return Side.SIDE_ATTACKER;
		}

		public BattleData GetData()
		{
			return _data;
		}

		public void ChangeZone(int zoneNum)
		{
			ZoneNum = zoneNum;
			_objects.ChangeZone(zoneNum);
		}

		public void AddHero(BattleHero hero)
		{
			_objects.AddHero(hero);
		}
	}

	/// <summary>
	/// Holds at most one BattleController, and null means no battle.
	/// </summary>
	public class BattleControllerHolder
	{
		private BattleController _instance;

		public bool IsInBattle()
		{
			return !(_instance == null);
		}

		/// <summary>
		/// Uses the controller's Abort, not a full Clear, before dropping it.
		/// </summary>
		public void AbortCurrentBattle()
		{
			if (!IsInBattle())
			{
				return;
			}

			_instance.Abort();
			_instance = null;
		}

		/// <summary>
		/// A battle that is still open is logged and fully disposed before the new controller is
		/// created and played.
		/// </summary>
		public void ShowBattle(BattleData data, BattleScene scene, IMutableScreenManager screenManager, ResourcesCollection travelPrice)
		{
			if (IsInBattle())
			{
				Logger.Error("BattleController.ShowBattle already in battle");
				_instance.Dispose();
			}

			_instance = new BattleController(scene, screenManager, travelPrice);
			_instance.Play(data);

			Statistics.BattleIsShownToUser();
			ErrorHandler.Instance.GetState().BattleControllerInited();
		}

		/// <summary>
		/// Outside a battle it logs and returns false instead of throwing.
		/// </summary>
		public bool IsReplay()
		{
			if (!IsInBattle())
			{
				Logger.Error("BattleController.GetBattleData not in battle");
				return false;
			}

			return _instance.GetData().IsReplay;
		}

		public BattleType GetCurrentBattleType()
		{
			if (!IsInBattle())
			{
				Logger.Error("BattleController.GetCurrentBattleType not in battle");
				return BattleType.UNKNOWN_BATTLE_TYPE;
			}

			return _instance.GetData().InitialState.BattleType;
		}

		public void ClearBattle()
		{
			if (!IsInBattle())
			{
				return;
			}

			_instance.Dispose();
			_instance = null;
		}
	}
}
