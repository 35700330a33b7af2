#if !AB_SERVER

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Portal;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Tutorial.Assistant;
using Sh.Triggers;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using Sh.UnityUI.Tutorial;
using UnityEngine;
using Trigger = Sh.Settings.Trigger;
using Logger = Sh.Utils.Log.Logger;
using IMutableScreenManager = Sh.UnityUI.GuiSystem.IMutableScreenManager;

namespace Sh.Tutorial
{
	public class TutorialManager : ITriggerListener
	{
		private Settings.Tutorial _currentTutorial;
		private readonly Dictionary<Settings.Tutorial, TutorialStep> _states = new Dictionary<Settings.Tutorial, TutorialStep>(new EqualityByReferenceComparer<Settings.Tutorial>());
		private readonly Dictionary<Settings.Tutorial, List<BaseTrigger>> _allTriggers = new Dictionary<Settings.Tutorial, List<BaseTrigger>>(new EqualityByReferenceComparer<Settings.Tutorial>());
		private IEnumerator _startCurrentTutorial;
		private ScheduledTutorialEntity _currentTutorialEntity;
		private bool _stepEnded;
		private bool _isReloadingNow; // Если мы перезагружаем данные своего лочания (Для исправления бага с туториалом после боя)

		private readonly IMutableScreenManager _screenManager;
		private readonly TriggerSystem _triggerSystem;
		private readonly PortalController _portalController;

		public AssistantManager Assistants { get; private set; }

		public TutorialManager(IMutableScreenManager screenManager, PortalController portalController)
		{
			_triggerSystem = new TriggerSystem();
			_portalController = portalController;

			_portalController.OnInitFromServer += OnPortalInited;
			Main.Instance.SceneController.OnGameInitComplete += TryStartOrContinueTutorial;

			Main.Instance.GuiManager.OnShowDialog += OnShowDialog;
			Main.Instance.GuiManager.OnHideDialog += OnHideDialog;

			Assistants = new AssistantManager(_triggerSystem);
			_screenManager = screenManager;
		}

		private void OnPortalInited()
		{
			_triggerSystem.ForceCheckTriggers();
		}

		public void Dispose()
		{
			TryStopTutorial(StopTutorialReason.DestroyLocation);
			_portalController.OnInitFromServer -= OnPortalInited;
			Main.Instance.SceneController.OnGameInitComplete -= TryStartOrContinueTutorial;

			Main.Instance.GuiManager.OnShowDialog -= OnShowDialog;
			Main.Instance.GuiManager.OnHideDialog -= OnHideDialog;

			Assistants.Dispose();
			ScheduledTutorialEntity.ClearAll();
			if (TutorialActionStartMainTutorialBattle.Instance != null)
			{
				TutorialActionStartMainTutorialBattle.Instance.Dispose();
			}
			
			_triggerSystem.Clear();
		}

		public void StartReloading()
		{
			_isReloadingNow = true;
		}

		private void InitTriggers()
		{
			ClearTriggers();

			foreach (Settings.Tutorial tutorial in DataHelper.Tutorials.GetAllTutorials()) // Засасываем все триггера
			{
				if (!_allTriggers.ContainsKey(tutorial))
				{
					_allTriggers.Add(tutorial, new List<BaseTrigger>());
				}
				foreach (Trigger trigger in tutorial.TriggersList)
				{
					_allTriggers[tutorial].Add(_triggerSystem.Subscribe(trigger, this));
				}
			}
		}

		private void ClearTriggers()
		{
			_triggerSystem.Unsubscribe(this);
			_allTriggers.Clear();
		}

		public override TriggerPriorityType GetPriorityType()
		{
			return TriggerPriorityType.Tutorial;
		}

		public override void OnTrigger(BaseTrigger trigger)
		{
			if (IsUnderAnyTutorial())
			{
				return;
			}

			foreach (KeyValuePair<Settings.Tutorial, List<BaseTrigger>> pair in _allTriggers)
			{
				bool allTriggersCompleted = pair.Value.All(element => element.IsTriggered());
				if (allTriggersCompleted && !IsTutorialWasStarted(pair.Key) && !pair.Key.StepsNullOrEmpty)
				{
					if (!pair.Key.RestrictionsNullOrEmpty)
					{
						Restrictions.RestrictionsCollection restrictions = new Restrictions.RestrictionsCollection(pair.Key.RestrictionsList);
						if (!restrictions.Check(Restrictions.Context.RestrictionContext.Simple))
						{
							continue;
						}
					}

					_states[pair.Key] = pair.Key.StepsList[0];
					_currentTutorial = pair.Key;
					break;
				}
			}

			if (!IsUnderAnyTutorial())
			{
				return;
			}

			Settings.Tutorial tutorial = GetCurrentTutorial();
			if (tutorial == null)
			{
				return;
			}

			TutorialCommand.SetTutorialStep(tutorial.Id, _states[tutorial].Id);
			TryStartOrContinueTutorial();
		}

		public override void OnClearTrigger(BaseTrigger trigger)
		{
		}

		public void OnPrepareTutorialDependedGameRequest(GameRequest request)
		{
			if (!IsUnderAnyTutorial() && !IsSubtutorialSchedulingNow())
			{
				return;
			}

			foreach (BaseTutorialAction action in ScheduledTutorialEntity.GetCurrentActions())
			{
				action.OnPrepareTutorialDependedGameRequest(request);
			}
		}

		public void InitFromResponse(TutorialStateResponse tutorialState)
		{
			_currentTutorial = null;
			_states.Clear();
			foreach (var state in tutorialState.StatesList)
			{
				var tutorial = DataHelper.Tutorials.GetTutorial(state.TutorialId);
				TutorialStep step = null;
				if (state.CurrentStepId > 0)
				{
					if (tutorial.HasSkipOnReload && tutorial.SkipOnReload)
					{
						//Если туториал установлен на пропуск при перезагрузке, то мы его пропускаем
						TutorialCommand.SetTutorialStep(tutorial.Id, -1);
					}
					else
					{
						step = tutorial.StepsList.First(x => x.Id == state.CurrentStepId);
					}
				}

				// Если id шага = 0, значит пропускаем туториал
				if (state.CurrentStepId != 0)
				{
					_states[tutorial] = step;
				}
			}

			foreach (KeyValuePair<Settings.Tutorial, TutorialStep> pair in _states)
			{
				if (pair.Value != null)
				{
					// Находим текущий туториал на обучении
					_currentTutorial = pair.Key;
					break;
				}
			}

			InitTriggers();
			IsInvalidate = false;
			_isReloadingNow = false;
		}

		public void InitTutorialAssistantsState(IList<TutorialAssistantEntry> assistants)
		{
			Assistants.SetLastKnownEntries(assistants);
		}

		public bool TryStartMainTutorial()
		{
			if (_isReloadingNow || Game.IsVisitLocation())
			{
				return false;
			}

			_triggerSystem.ForceCheckTriggers();

			if (!IsUnderAnyTutorial())
			{
				return false;
			}

			Settings.Tutorial tutorial = GetCurrentTutorial();
			TutorialStep step = _states[tutorial];
			if (!IsMainTutorial(tutorial) || step.Id != tutorial.StepsList[0].Id)
			{
				return false;
			}

			if (IsMainTutorial(tutorial) && step.Id == tutorial.StepsList[0].Id && TutorialActionStartMainTutorialBattle.Instance != null)
			{
				// В момент боя не запускаем сам бой, так как 
				// 1) Запуск проигнорируется
				// 2) В процессе боя TutorialActionStartMainTutorialBattle.Instance будет задиспожен, а это вывалит нас в дебаг
				return true;
			}

			if (!ServerConnector.Instance.IsOnline())
			{
				// Дождемся перезахода в игру
				return true;
			}

			// На случай, если мы вернулись из боя в лок на первом шаге туториала
			if (TutorialActionStartMainTutorialBattle.Instance != null)
			{
				TutorialActionStartMainTutorialBattle.Instance.Dispose();
			}

			TutorialActionStartMainTutorialBattle action = (TutorialActionStartMainTutorialBattle) BaseTutorialAction.Create(step.SubstepsList[0].ActionsList[0]);
			action.OnStopAction += () =>
			{
				_stepEnded = true;
				TryEndStep(); // Нам нужно триггернуть сохранение прогресса на сервере
			};
			action.Start();
			_stepEnded = false;

			return true;
		}

		public void TryStartOrContinueTutorial()
		{
			if (_isReloadingNow || Game.IsVisitLocation() || TutorialActionStartMainTutorialBattle.Instance != null)
			{
				return;
			}

			if (TryStartMainTutorial())
			{
				return;
			}

			if (!Game.LocationExists())
			{
                return;
            }

			if (!IsUnderAnyTutorial())
			{
				return;
			}

			if (Game.Instance.Location.Editor.IsActive)
			{
				return;
			}

			if (Main.Instance.GuiManager.Chat.IsChatShowNow())
			{
				Main.Instance.GuiManager.Chat.HideChat();
			}
            
			Settings.Tutorial tutorial = GetCurrentTutorial();
			if (tutorial.ResetToMainScreen)
			{
				if (!(Game.Instance.Location.StateManager.GetState() is LocationState.MainStateDefault))
				{
					Game.Instance.Location.StateManager.SetState(LocationState.MainStateDefault.Instance);
				}

				if (!_screenManager.IsCurrentScreen<MainScreen>())
				{
					_screenManager.ShowScreen<MainScreen>();
				}
			}

			if (Main.Instance.GuiManager.HasActiveDialogs())
			{
				Main.Instance.GuiManager.CloseActiveDialogs();
				return;
			}

			if (ScheduledTutorialEntity.IsSchedulingNow())
			{
				ScheduledTutorialEntity.ClearAll();
			}

			if (_startCurrentTutorial != null)
			{
				TryStopTutorial(StopTutorialReason.DestroyLocation);
			}

			if (OnStartOrContinueTutorial != null)
			{
				OnStartOrContinueTutorial();
			}

			TutorialViewInputFilter.DisableInput();
			_stepEnded = false;
			_startCurrentTutorial = StartCurrentTutorial();
			Game.Instance.StartCoroutine(_startCurrentTutorial);
		}

		private void TryEndStep()
		{
			Settings.Tutorial tutorial = GetCurrentTutorial();
			if (tutorial == null)
			{
				return;
			}

			TutorialStep currentStep = _states[tutorial];
			if (currentStep == null)
			{
				return;
			}

			TutorialStep nextStep = tutorial.StepsList.FirstOrDefault(step => step.Id > currentStep.Id);
			if (nextStep == null)
			{
				return;
			}

			EndStep();
		}

		public void TryStopTutorial(StopTutorialReason reason)
		{
			if (Game.IsNotOurNormalLocation())
			{
				return;
			}

			if (!IsUnderAnyTutorial())
			{
				if (reason == StopTutorialReason.DestroyLocation)
				{
					Assistants.Clear();
				}
				
				return;
			}

			IsInvalidate = reason == StopTutorialReason.DestroyLocation;
			TryEndStep();

			if (_startCurrentTutorial != null)
			{
				Game.Instance.StopCoroutine(_startCurrentTutorial);
			}
			_startCurrentTutorial = null;

			if (_currentTutorialEntity != null)
			{
				_currentTutorialEntity.Stop();
			}
			_currentTutorialEntity = null;

			IsInvalidate = false;
		}

		private void EndTutorial()
		{
			TryStopTutorial(StopTutorialReason.EndTutorial);

			Settings.Tutorial tutorial = GetCurrentTutorial();
			_states[tutorial] = null;
			_currentTutorial = null;

			TutorialCommand.SetTutorialStep(tutorial.Id, -1);

			bool isGameExists = Game.Instance != null && Game.Instance.Location != null;
			if (isGameExists)
			{
				_triggerSystem.ForceCheckTriggers();
			}

			ScheduledTutorialEntity.Resume();
			Assistants.Init();
			if (IsMainTutorial(tutorial))
			{
				FacebookManager.LogCompletedTutorialEvent();
				if (isGameExists && string.IsNullOrEmpty(Main.Instance.Session.Owner.Name))
				{
					Main.Instance.GuiManager.DialogsQueue.ShowQueuedDialog<EnterCharacterNameDialog>();
				}

				Statistics.SendMetric(Statistics.Metric.MainTutorialStepFinished, 1000);
			}

			if (isGameExists)
			{
				if (OnEndTutorial != null)
				{
					OnEndTutorial();
				}

				RefreshMainButtons();
			}
		}

		private bool IsMainTutorial(Settings.Tutorial tutorial)
		{
			return tutorial != null && tutorial.Id == 1;
		}

		public bool IsAnyTutorialWasStarted()
		{
			return _states.Count > 0;
		}

		private bool IsTutorialWasStarted(Settings.Tutorial tutorial)
		{
			return _states.ContainsKey(tutorial);
		}

		public bool IsUnderAnyTutorial()
		{
			return _currentTutorial != null;
		}

		public bool IsUnderMainTutorial() {
			return IsUnderAnyTutorial() && IsMainTutorial(GetCurrentTutorial());
		}

		private void RefreshMainButtons()
		{
			MainScreen screen = Game.Instance.GetMainScreen();
			if (screen != null)
			{
				screen.TryRefreshMainButtons();
			}
		}

		public bool IsButtonActive(ButtonType buttonType)
		{
			if (!IsUnderAnyTutorial())
			{
				return true;
			}

			Func<bool> checkMinimal = delegate
			{
				return buttonType == ButtonType.Settings 
				       || buttonType == ButtonType.RoomInfo 
				       || buttonType == ButtonType.UpgradeRoom 
				       || buttonType == ButtonType.ForceBuild
				       || buttonType == ButtonType.ForceBuildFree;
			};

			Func<bool> checkTravelMap = delegate
			{
				return (buttonType == ButtonType.ToBattle || checkMinimal());
			};

			Func<bool> checkShop = delegate { return buttonType == ButtonType.Shop || checkTravelMap(); };
			Func<bool> checkStorage = delegate { return buttonType == ButtonType.Storage || checkShop(); };
			Func<bool> checkQuests = delegate { return buttonType == ButtonType.Quests || checkStorage(); };

			switch (_states[GetCurrentTutorial()].UiState)
			{
				case TutorialShowUiState.TUTORIAL_UI_ALL:
					return true;
				case TutorialShowUiState.TUTORIAL_UI_MINIMAL:
					return checkMinimal();
				case TutorialShowUiState.TUTORIAL_UI_TRAVEL_MAP:
					return checkTravelMap();
				case TutorialShowUiState.TUTORIAL_UI_SHOP:
					return checkShop();
				case TutorialShowUiState.TUTORIAL_UI_STORAGE:
					return checkStorage();
				case TutorialShowUiState.TUTORIAL_UI_QUESTS:
					return checkQuests();
				default:
					return true;
			}
		}

		private Settings.Tutorial GetCurrentTutorial()
		{
			return _currentTutorial ?? (_currentTutorial = _states.First(pair => pair.Value != null).Key);
		}

		public bool CurrentTutorialContainsActionWithLocationObject(string locationObjectName)
		{
			if (!IsUnderAnyTutorial())
			{
				return false;
			}

			var tutorial = GetCurrentTutorial();
			return tutorial.StepsList.Any(
				step => step.SubstepsList.Any(
					container => 
						container.ActionsList.Any(
							action =>
								action.Type == TutorialAction.Types.Type.TUTORIAL_SHOW_ARROW_ON_LOCATION_OBJECT &&
								action.GetExtension(TutorialShowArrowOnLocationObject.Ext).NameUI == locationObjectName)));
		}

		public bool CanDropUnitInRoom(Units.Unit unit, Rooms.RoomBase room)
		{
			if ((!IsUnderAnyTutorial()))
			{
				return true;
			}

			TutorialActionDragUnit action;

			var baseDraqQueuedAction = ScheduledTutorialEntity.GetCurrentActions().FirstOrDefault(x => x.Type == TutorialAction.Types.Type.TUTORIAL_DRAG_QUEUED_UNIT) as TutorialActionDragQueuedUnit;
			if (baseDraqQueuedAction != null)
			{
				action = baseDraqQueuedAction.GetActionDragUnit();
			}
			else
			{
				action = ScheduledTutorialEntity.GetCurrentActions().FirstOrDefault(x => x.Type == TutorialAction.Types.Type.TUTORIAL_DRAG_UNIT) as TutorialActionDragUnit;
			}

			if (action != null)
			{
				return action.TargetUnit.Id == unit.Id && action.TargetRoom.Id == room.Id;
			}
			return false;
		}

		public void SkipCurrentTutorial()
		{
			Sh.Utils.Log.Logger.Error("SkipCurrentTutorial is not allowed");
		}

		private void OnShowDialog(BaseDialog dialog)
		{
			if (dialog.StopsTutor)
			{
				TryStopTutorial(StopTutorialReason.VeryImportantDialog);
				ScheduledTutorialEntity.ClearAll();
			}
			}

		private void OnHideDialog(BaseDialog dialog)
		{
			if (Main.Instance.GuiManager.HasActiveDialogs() ||
				!IsUnderAnyTutorial() || _startCurrentTutorial != null)
			{
				return;
			}

			if (Main.Instance.GuiManager.HasStopsTutorDialogs())
			{
				return;
			}

			TryStartOrContinueTutorial();
		}

		private bool CheckPveIsComplete(TutorialStep step)
		{
			if (step.SubstepsNullOrEmpty)
			{
				return false;
			}

			var actionsContainer = step.SubstepsList[step.SubstepsList.Count - 1];
			if (actionsContainer.ActionsNullOrEmpty)
			{
				return false;
			}

			var action = actionsContainer.ActionsList.FirstOrDefault(element => element.Type == TutorialAction.Types.Type.TUTORIAL_GO_TO_PVE);
			if (action == null)
			{
				return false;
			}

			var goToPveAction = action.GetExtension(TutorialGoToPve.Ext);
			if (goToPveAction == null)
			{
				Logger.Error("TUTORIAL_GO_TO_PVE extension is empty");
			}
			return goToPveAction != null && Main.Instance.Session.TravelMap.PvE.IsTravelPointPassed(goToPveAction.TravelPointId);
		}

		private IEnumerator StartCurrentTutorial()
		{
			while (IsUnderAnyTutorial())
			{
				while (TutorialCommand.IsTutorialStepRewardWaiting()) // Ждем награду за предыдущий степ
				{
					yield return null;
				}

				Settings.Tutorial currentTutorial = GetCurrentTutorial();
				TutorialStep currentStep = _states[currentTutorial];

				RefreshMainButtons();
				if (!CheckPveIsComplete(currentStep))
				{
					_currentTutorialEntity = new ScheduledTutorialEntity(currentStep, ScheduledTutorialEntity.EnvironmentType.MainTutorial);
					yield return _currentTutorialEntity.CreateRoutinedProcess();
				}

				_stepEnded = true;
				if (EndStep()) yield break;
			}
		}

		private bool EndStep()
		{
			TutorialStep currentStep;
			Settings.Tutorial currentTutorial;

			if (!_stepEnded)
			{
				return false;
			}

			currentTutorial = GetCurrentTutorial();
			if (currentTutorial == null)
			{
				return true;
			}

			currentStep = _states[currentTutorial];
			if (currentStep == null)
			{
				return true;
			}

			if (IsMainTutorial(currentTutorial))
			{
				Statistics.SendMetric(Statistics.Metric.MainTutorialStepFinished, currentStep.Id);
			}

			TutorialStep nextStep = currentTutorial.StepsList.FirstOrDefault(step => step.Id > currentStep.Id);
			if (nextStep == null)
			{
				EndTutorial();
				_stepEnded = false;
				return true;
			}

			if (!currentStep.RewardsNullOrEmpty)
			{
				TutorialCommand.WaitTutorialStepReward();
			}

			_states[currentTutorial] = nextStep;
			TutorialCommand.SetTutorialStep(currentTutorial.Id, nextStep.Id);
			_stepEnded = false;
			return false;
		}

		public bool IsSubtutorialSchedulingNow()
		{
			return !IsUnderAnyTutorial() && ScheduledTutorialEntity.IsSchedulingNow();
		}

		public ScheduledTutorialEntity ScheduleSubtutorial(TutorialStep step)
		{
			var entity = new ScheduledTutorialEntity(step, ScheduledTutorialEntity.EnvironmentType.SubTutorial);
			entity.Start();
			return entity;
		}

		public ScheduledTutorialEntity ScheduleSubtutorial(IList<TutorialActionsContainer> substeps)
		{
			var entity = new ScheduledTutorialEntity(new TutorialStep(0, TutorialShowUiState.TUTORIAL_UI_ALL, substeps, null), ScheduledTutorialEntity.EnvironmentType.SubTutorial);
			entity.Start();
			return entity;
		}

		public void DispatchTriggers()
		{
			_triggerSystem.DispatchTriggers();
		}

		public event Action OnStartOrContinueTutorial;
		public event Action OnEndTutorial;

		public bool IsInvalidate { get; private set; }
	}
}
#endif
