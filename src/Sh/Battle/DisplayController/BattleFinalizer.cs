/*
 * Drives the end of a battle. OnEnter stores the shared Context, then the subclass starts its own
 * tasks; when a BattleResult is ready, FinishBattle records it, sends statistics and tries to show
 * the end screen. The host must keep calling Update so _timeFromStart grows: the end screen needs
 * one elapsed second and a non-null Result, and the tutorial return follows one second later.
 * WithClientResult plays animations while sending the client result or building it locally,
 * WithReadyResult only animates a result already in BattleData, and CrusadeBattleFinalizer reports
 * the wave and stages the next one instead of the end screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Battle.Visualizers;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using Sh.UnityUI.Tutorial;
using Sh.Utils.Log;
using UnityEngine;
using ClientBattleResult = Sh.ServerInteraction.ClientBattleResult;
using LogicPoint = BattleEmulation.Vector2d;
using Logger = Sh.Utils.Log.Logger;
using IMutableScreenManager = Sh.UnityUI.GuiSystem.IMutableScreenManager;

namespace Sh.Battle.DisplayController
{
	public abstract class BattleFinalizer
	{
		#region inner

		/// <summary>
		/// Bundles everything a finalizer reads from the finished battle; each field is set once in
		/// the constructor and never changes.
		/// </summary>
		public class Context
		{
			public readonly BattleData BattleData;
			public readonly View.BattleScene Scene;
			public readonly IMutableScreenManager ScreenManager;
			public readonly BattleObjects Objects;
			public readonly Side FriendlySide;
			public readonly Action ReplayCallback;
			public readonly ResourcesCollection TravelPrice;

			public Context(BattleData battleData, View.BattleScene scene, IMutableScreenManager screenManager,
				BattleObjects objects, Side friendlySide, Action replayCallback, ResourcesCollection travelPrice)
			{
				BattleData = battleData;
				Scene = scene;
				ScreenManager = screenManager;
				Objects = objects;
				FriendlySide = friendlySide;
				ReplayCallback = replayCallback;
				TravelPrice = travelPrice;
			}
		}

		/// <summary>
		/// Tells the scene and the battle objects the outcome, then finishes at once on a loss, or
		/// after a 1.5 second coroutine pause on a win so unit animations can play.
		/// </summary>
		private class DisplayAnimationsTask : LoadingBaseTask
		{
			private readonly Context _context;
			private readonly bool _win;

			public DisplayAnimationsTask(Context context, BattleResultType result)
			{
				_context = context;
				// Every result other than WIN plays the losing branch.
				_win = result == BattleResultType.WIN;
			}

			protected override void Perform()
			{
				_context.Scene.OnBattleFinished(_win);
				_context.Objects.PlayResult(_win);

				if (_win)
				{
					StartCoroutine(WaitForUnitsAnimation());
				}
				else
				{
					Finished();
				}
			}

			private IEnumerator WaitForUnitsAnimation()
			{
				// WaitForSeconds runs on scaled time, so the current Time.timeScale stretches or
				// shortens this pause.
				yield return new WaitForSeconds(1.5f);
				Finished();
			}
		}

		/// <summary>
		/// Runs the animations and the result submission in parallel and finishes the battle with
		/// whatever BattleResult the send task produced.
		/// </summary>
		public class WithClientResult: BattleFinalizer
		{
			private readonly ClientBattleResult _clientBattleResult;
			private ParallelTasksCollection _tasks;

			public WithClientResult(ClientBattleResult clientBattleResult)
			{
				_clientBattleResult = clientBattleResult;
			}

			protected override void OnEnterWithContext()
			{
				_tasks = new ParallelTasksCollection();

				// Both parallel tasks get a maxDuration of one second.
				_tasks.AddTask(new DisplayAnimationsTask(_context, _clientBattleResult.Result), maxDuration: 1f);

				var sendResultTask = new SendBattleResultCommandTask(_context, _clientBattleResult);
				_tasks.AddTask(sendResultTask, maxDuration: 1f);

				// The send task is captured so its BattleResult can be read once the whole
				// collection completes; the failure callback is empty.
				_tasks.Start(() => FinishBattle(sendResultTask), _ => {});
			}

			private void FinishBattle(SendBattleResultCommandTask resultTask)
			{
				FinishBattle(resultTask.BattleResult);
			}

			/// <summary>
			/// Aborting stops both parallel tasks if the finalizer is torn down early; nulling
			/// makes a repeated Dispose do nothing.
			/// </summary>
			public override void Dispose()
			{
				if (_tasks != null)
				{
					_tasks.Abort();
					_tasks = null;
				}
			}

			/// <summary>
			/// Produces the BattleResult either from the server's reply or, when nothing is to be
			/// sent, locally from the initial state and the client result.
			/// </summary>
			private class SendBattleResultCommandTask: LoadingBaseTask
			{
				private readonly Context _context;
				private readonly ClientBattleResult _clientBattleResult;

				public SendBattleResultCommandTask(Context context, ClientBattleResult clientBattleResult)
				{
					_context = context;
					_clientBattleResult = clientBattleResult;
				}

				public BattleResult BattleResult { get; private set; }

				protected override void Perform()
				{
					// Without server traffic the result is built by the emulation helper and the
					// task finishes synchronously inside Perform.
					if (_context.BattleData.ShouldSendCommandsToServer())
					{
						BattleCommands.SendBattleResult(_clientBattleResult, OnBattleResultSuccess, OnBattleResultHttpError);
					}
					else
					{
						BattleResult = BattleEmulation.BattleHelper.BuildBattleResult(_context.BattleData.InitialState, _clientBattleResult);
						Finished();
					}
				}

				private void OnBattleResultSuccess(BaseResponse response)
				{
					// Only a BATTLE_RESULT reply completes the task; any other type is raised as a
					// critical error and Finished is not called.
					if (response.Type == BaseResponse.Types.Type.BATTLE_RESULT)
					{
						var battleResultResponse = response.GetExtension(BattleResultResponse.Cmd);
						// The server's AdsAvailable flag is what marks loss recovery as available
						// for this session.
						if(battleResultResponse.AdsAvailable)
						{
							Main.Instance.Session.LossRecovery.SetAvailableByServer();
						}

						// Merges client-side data (outcome, turns, stats) with the attacker
						// changes returned by the server; two arguments are passed as null.
						BattleResult = new BattleResult(
							_context.BattleData.InitialState,
							_clientBattleResult.Result,
							_clientBattleResult.TurnsList,
							battleResultResponse.AttackerChangesDEPRECATED,
							null,
							_clientBattleResult.Stats,
							null,
							battleResultResponse.AttackersChangesList);

						Finished();
					}
					else
					{
						OnBattleResultAnotherResponse(response);
					}
				}

				/// <summary>
				/// HTTP errors are only logged and Finished is not called here.
				/// </summary>
				private void OnBattleResultHttpError(string error)
				{
					Logger.Error("LoadBattleTask.OnError: " + error);
				}

				private static void OnBattleResultAnotherResponse(BaseResponse response)
				{
					ErrorHandler.CriticalError(ErrorType.FinishBattleError, "LoadBattleTask unexpected finish battle response: " + response.Type);
				}
			}
		}

		/// <summary>
		/// Finishes one crusade wave: reports it to the server and, on a win, stages the next wave
		/// (or the reward chest on the last wave) before switching to crusade UI. It never shows
		/// the base end screen.
		/// </summary>
		public class CrusadeBattleFinalizer: BattleFinalizer
		{
			private readonly ClientBattleResult _clientBattleResult;
			private readonly RealtimeCalculatingBattleDisplayer _displayer;
			private ParallelTasksCollection _finalizerTask;

			public CrusadeBattleFinalizer(ClientBattleResult clientBattleResult, RealtimeCalculatingBattleDisplayer displayer)
			{
				_clientBattleResult = clientBattleResult;
				_displayer = displayer;
			}

			protected override void OnEnterWithContext()
			{
				var crusade = Main.Instance.Session.CrusadeManager.Active;
				var lastWave = crusade.IsLastWave();
				// A wave counts as won on WIN or when every defender health entry is zero or
				// below; with no defender entries All returns true.
				var crusadeWaveWon = _clientBattleResult.Result == BattleResultType.WIN ||
					_clientBattleResult.UnitsHealthList.Where(u => u.BattleSide == Side.SIDE_DEFENDER).All(u => u.Value <= 0);

				_finalizerTask = new ParallelTasksCollection();

				// The server report gets up to five seconds and runs in parallel with the visual
				// sequence.
				_finalizerTask.AddTask(new SendFinishCrusadeBattleRequestTask(_clientBattleResult), maxDuration: 5f);

				// On a WIN this sequence holds the next-wave visuals and, on the last wave, a 2.5
				// second delay after them; otherwise it stays empty.
				var visualizeNextWaveTasks = new SequencedTasksCollection(true);

				VisualizeNextWaveTask nextWaveTask = null;
				if (_clientBattleResult.Result == BattleResultType.WIN)
				{
					var nextSquad = crusade.GetNextEnemySquad();
					nextWaveTask = new VisualizeNextWaveTask(_displayer, nextSquad.Units, nextSquad.Hero, lastWave);
					visualizeNextWaveTasks.AddTask(nextWaveTask, maxDuration: 10f);

					if (lastWave)
					{
						visualizeNextWaveTasks.AddTask(new DelayTask(2.5f), maxDuration: 1f);
					}
				}
				_finalizerTask.AddTask(visualizeNextWaveTasks, maxDuration: 15f);

				// Runs once both the report and the visuals are done, then hands control to
				// crusade UI and tears down the battle.
				_finalizerTask.Start(() =>
				{
					// Cleared first so a later Dispose does not abort an already finished
					// collection.
					_finalizerTask = null;

					Time.timeScale = 1f;

					SendStatistics();

					// The crusade-won UI needs both the final wave and a won wave; every other
					// case returns to management UI.
					if (lastWave && crusadeWaveWon)
					{
						crusade.ShowCrusadeWonUi(_clientBattleResult.Result);
					}
					else
					{
						crusade.ShowManagementUi(_clientBattleResult.Result);
					}

					// Spawned next-wave views are destroyed only after the crusade UI has been
					// asked to show.
					if(nextWaveTask != null)
					{
						nextWaveTask.Cleanup();
					}

					Main.Instance.BattleState.ClearBattle();
					VisualEffects.Factory.EffectsFactory.Instance.UnloadBattleEffects();
				}, _ => {});
			}

			/// <summary>
			/// Empty so no BattleEndScreen appears; the crusade UI is chosen in the completion
			/// callback instead.
			/// </summary>
			protected override void ShowBattleEndScreen()
			{
			}

			/// <summary>
			/// Empty override skips the base timer and the screen and tutorial checks, so this
			/// finalizer advances only through its task collection.
			/// </summary>
			public override void Update(float deltaTime)
			{
			}

			public override void Dispose()
			{
				// Game speed is restored even when the finalizer is torn down before its tasks
				// finish.
				Time.timeScale = 1f;
				if (_finalizerTask != null)
				{
					_finalizerTask.Abort();
					_finalizerTask = null;
				}
			}

			/// <summary>
			/// Sends the crusade battle result; only a CRUSADE_BATTLE_RESULT reply finishes it,
			/// other replies raise a critical error and HTTP errors are only logged.
			/// </summary>
			private class SendFinishCrusadeBattleRequestTask: LoadingBaseTask
			{
				private readonly ClientBattleResult _clientBattleResult;

				public SendFinishCrusadeBattleRequestTask(ClientBattleResult clientBattleResult)
				{
					_clientBattleResult = clientBattleResult;
				}

				protected override void Perform()
				{
					CrusadeCommands.FinishCrusadeBattle(_clientBattleResult, OnSuccessCallback, OnBattleResultHttpError);
				}

				private void OnSuccessCallback(BaseResponse response)
				{
					if (response.Type == BaseResponse.Types.Type.CRUSADE_BATTLE_RESULT)
					{
						Finished();
					}
					else
					{
						OnBattleResultAnotherResponse(response);
					}
				}

				private void OnBattleResultHttpError(string error)
				{
					Logger.Error("LoadBattleTask.OnError: " + error);
				}

				private static void OnBattleResultAnotherResponse(BaseResponse response)
				{
					ErrorHandler.CriticalError(ErrorType.FinishBattleError, "SendFinishCrusadeBattleRequestTask unexpected finish battle response: " + response.Type);
				}
			}

			/// <summary>
			/// Advances the crusade zone, then either loads and places the chest (last wave) or
			/// walks the attackers back and spawns the next defenders, pumping the displayer until
			/// its queued turns play out. Views it spawns are kept so Cleanup can destroy them.
			/// </summary>
			private class VisualizeNextWaveTask : LoadingBaseTask
			{
				private RealtimeCalculatingBattleDisplayer _displayer;

				private readonly IList<Sh.ServerInteraction.BattleUnit> _nextWaveUnits;
				private readonly IHeroData _nextWaveHero;
				private readonly bool _isLastWave;

				private GameObject _chestView;
				private IList<GameObject> _nextWaveUnitViews;
				private GameObject _nextWaveHeroView;

				public VisualizeNextWaveTask(RealtimeCalculatingBattleDisplayer displayer, IList<Sh.ServerInteraction.BattleUnit> nextWaveUnits, IHeroData nextWaveHero, bool isLastWave)
				{
					_displayer = displayer;
					_nextWaveUnits = nextWaveUnits;
					_nextWaveHero = nextWaveHero;
					_isLastWave = isLastWave;
				}

				protected override void Perform()
				{
					// The zone counter moves forward before any visuals start.
					Main.Instance.Session.CrusadeManager.Active.IncreaseZoneNum();

					if (_isLastWave)
					{
						StartCoroutine(WaitForChestLoading());
					}
					else
					{
						_displayer.FakeMoveToNextCrusadeFight();

						_nextWaveUnitViews = _displayer.SpawnNextWaveUnits(_nextWaveUnits);
						_nextWaveHeroView = _displayer.SpawnNextWaveHero(_nextWaveHero);

						StartCoroutine(UpdateDisplayer());
					}
				}

				private IEnumerator WaitForChestLoading()
				{
					// The same id is used both to start loading and to fetch the prefab from the
					// loader.
					const string prefabId = "Chest_Kraken_Scene";

					var loader = Main.Instance.ChestResourcesManager.LoadChest(prefabId);
					// Polls once per frame until the chest resources report loaded.
					while (!loader.IsLoaded)
					{
						yield return null;
					}

					// The walk-back turns are queued only after loading, so the chest appears as
					// the attackers start moving.
					_displayer.FakeMoveToNextCrusadeFight();
					_chestView = _displayer.SpawnCrusadeChest(loader.GetPrefab(prefabId));

					StartCoroutine(UpdateDisplayer());
				}

				/// <summary>
				/// Aborting destroys whatever views were spawned so far.
				/// </summary>
				protected override void OnAbort()
				{
					Cleanup();
				}

				/// <summary>
				/// Steps the displayer with the frame delta each frame until it reports complete,
				/// then drops the reference and finishes.
				/// </summary>
				private IEnumerator UpdateDisplayer()
				{
					while (true)
					{
						_displayer.Update(Time.deltaTime);

						if (_displayer.IsComplete())
						{
							_displayer = null;
							Finished();
							yield break;
						}

						yield return null;
					}
				}

				/// <summary>
				/// Each view is null-checked and cleared after destruction, so a second call
				/// destroys nothing.
				/// </summary>
				public void Cleanup()
				{
					if (_nextWaveUnitViews != null)
					{
						foreach (var nextWaveUnitView in _nextWaveUnitViews)
						{
							UnityEngine.Object.Destroy(nextWaveUnitView);
						}
						_nextWaveUnitViews.Clear();
					}

					if (_nextWaveHeroView != null)
					{
						UnityEngine.Object.Destroy(_nextWaveHeroView);
						_nextWaveHeroView = null;
					}

					if (_chestView != null)
					{
						UnityEngine.Object.Destroy(_chestView);
						_chestView = null;
					}
				}
			}
		}

		/// <summary>
		/// Used when BattleData already holds the result: only the animations run, then the battle
		/// finishes with that stored result.
		/// </summary>
		public class WithReadyResult : BattleFinalizer
		{
			private DisplayAnimationsTask _animationsTask;

			protected override void OnEnterWithContext()
			{
				_animationsTask = new DisplayAnimationsTask(_context, _context.BattleData.BattleResult.Result);
				_animationsTask.Start(FinishBattle, _ => {});
			}

			private void FinishBattle()
			{
				FinishBattle(_context.BattleData.BattleResult);
			}

			public override void Dispose()
			{
				if (_animationsTask != null)
				{
					_animationsTask.Abort();
					_animationsTask = null;
				}
			}
		}
		#endregion

		/// <summary>
		/// Nested finalizers read this private field directly; it is null until OnEnter.
		/// </summary>
		private Context _context;

		#region Abstract

		protected BattleFinalizer() { }

		protected abstract void OnEnterWithContext();

		#endregion

		/// <summary>
		/// Stays null until FinishBattle; CheckForShowScreen waits for it.
		/// </summary>
		public BattleResult Result { get; private set; }

		/// <summary>
		/// The context must be stored before OnEnterWithContext, because every subclass reads
		/// _context while starting its tasks.
		/// </summary>
		public void OnEnter(Context context)
		{
			_timeFromStart = 0f;
			_context = context;

			OnEnterWithContext();
		}

		public virtual void Update(float deltaTime)
		{
			_timeFromStart += deltaTime;
			CheckForShowScreen();
			CheckForReturnFromBattle();
		}

		/// <summary>
		/// May run before the one-second delay; then CheckForShowScreen does nothing and a later
		/// Update shows the screen. Example: a result at 0.4 s appears at the first Update where
		/// _timeFromStart reaches 1.0 s.
		/// </summary>
		private void FinishBattle(BattleResult result)
		{
			Result = result;

			// The session's last result is overwritten only when BattleData asks for it.
			if (_context.BattleData.ShouldSetAsLastBattleResult)
			{
				Main.Instance.Session.LastBattleResult.Set(Result);
			}

			SendStatistics();
			CheckForShowScreen();
		}

		private static void SendStatistics()
		{
			Statistics.BattleFinished();
		}

		#region Show/Return

		/// <summary>
		/// Shows and initializes the end screen, adds loss recovery content when available and, for
		/// crusade replays, a back button that returns to the crusade.
		/// </summary>
		protected virtual void ShowBattleEndScreen()
		{
			var screen = _context.ScreenManager.ShowScreen<BattleEndScreen>();
			screen.Init(Result, _context.Objects.GetUnits(), _context.FriendlySide, _context.ReplayCallback, _context.BattleData.IsReplay);
			TryShowLossRecovery(screen);
			if (_context.BattleData.IsReplay && _context.BattleData.InitialState.BattleType == BattleType.CRUSADE_BATTLE_TYPE)
			{
				screen.SetCustomReturnHandler(Main.Instance.Session.CrusadeManager.ReturnFromReplay, Localization.Get("LID.ClanWar.BattleEnd.Back"));
			}
		}

		/// <summary>
		/// With both delays the screen shows at 1 s and the tutorial return fires at 2 s after
		/// OnEnter.
		/// </summary>
		private const float ShowScreenDelay = 1f;
		private const float ReturnFromBattleDelay = 1f;

		private float _timeFromStart;
		private bool _screenDisplayed;
		private bool _returnedFromBattle;

		private void TryShowLossRecovery(BattleEndScreen screen)
		{
			var lossRecovery = Main.Instance.Session.LossRecovery;
			if(_context != null && lossRecovery.IsAvailable(_context.BattleData, Result))
			{
				var presenter = new BattleEndLossRecoveryPresenter(_context.BattleData, Result, _context.TravelPrice);
				screen.ShowLossRecoveryContent(presenter);
			}
		}

		/// <summary>
		/// Shows the end screen at most once, after the delay and once a Result exists; the flag
		/// and the time scale reset happen even when the main tutorial battle suppresses the
		/// screen.
		/// </summary>
		private void CheckForShowScreen()
		{
			if (!_screenDisplayed && _timeFromStart >= ShowScreenDelay && Result != null)
			{
				_screenDisplayed = true;
				Time.timeScale = 1f;

				if(TutorialActionStartMainTutorialBattle.Instance != null)
					return;

				ShowBattleEndScreen();
			}
		}

		/// <summary>
		/// Fires once, only after the screen step has run, and only calls the tutorial view when
		/// one exists.
		/// </summary>
		private void CheckForReturnFromBattle()
		{
			if (_screenDisplayed && !_returnedFromBattle && _timeFromStart >= ReturnFromBattleDelay + ShowScreenDelay)
			{
				_returnedFromBattle = true;

				var tutorialView = Main.Instance.GuiManager.TutorialGui.GetTutorialView();
				if (tutorialView != null)
				{
					tutorialView.ReturnFromBattle();
				}
			}
		}

		#endregion

		public virtual void Dispose()
		{
		}
	}
}
