/*
 * Base for the location's main-mode input states. It connects the main screen's buttons to dialog
 * and state-switch handlers, turns a tap into at most one selection per frame through a fixed
 * priority chain, and turns a held press on a room into a switch to editor mode. Control passes to
 * other states through Game.Instance.Location.SetState, for example selected room, pre-drag unit,
 * shop, editor switch or clan war map. Init must run before ShowMainScreenOnly, because
 * ScreenManager is null until then. OnStartPress arms a press timer, Update polls it each frame,
 * and most other input callbacks disarm it by zeroing _startPressTime.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Achievements;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using Sh.Units;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using static Sh.ServerInteraction.RoomEntry.Types;
using IMutableScreenManager = Sh.UnityUI.GuiSystem.IMutableScreenManager;
using AchievementDialog = Sh.UnityUI.Dialogs.Achievements.AchievementDialog;

namespace Sh.LocationState
{
public abstract class MainStateBase : ILocationState
{
	/// <summary>
	/// Compared with the time elapsed since the press. Example: a press stamped at 1000 ms triggers
	/// the switch on the first Update where GameTime.MillisecondsFromStart exceeds 1250.
	/// </summary>
	private const float DelayBeforeSwitchToEditor = 250f;                    // ms
	/// <summary>
	/// Stamp from GameTime.MillisecondsFromStart when a press lands on an allowed room;
	/// TrySwitchToEditor treats any value at or below float.Epsilon as no armed press.
	/// </summary>
	private float _startPressTime;
	/// <summary>
	/// Captured together with the timer stamp and handed to MainStateSwitchToEditor when the hold
	/// completes.
	/// </summary>
	private Vector2 _pressPosition;
	/// <summary>
	/// Read once in OnEnter, so a tutorial that starts or ends while this state is active is not
	/// seen until the state is entered again.
	/// </summary>
	private bool _isUnderTutorial;
	/// <summary>
	/// Cleared at the start of every Update and set by TrySelectObject, so a second selection
	/// attempt in the same frame returns false.
	/// </summary>
	private bool _successfullySelectedInThisFrame;

	public abstract bool TryForceExitOnShowWindow();
	/// <summary>
	/// Decides whether OnEnter and RefreshMainButtons enable the main button set.
	/// </summary>
	protected abstract bool HasMainButtons();
	/// <summary>
	/// Checked every Update; when false, the long-press timer is kept disarmed.
	/// </summary>
	protected abstract bool SwitchToEditorAllowed();

	protected MainStateBase()
	{
		// Subclasses can turn these off through the protected setters after this base constructor
		// runs.
		DefaultCameraZoomEnabled = true;
		DefaultCameraMoveEnabled = true;
	}

	/// <summary>
	/// Assigned only by Init.
	/// </summary>
	protected IMutableScreenManager ScreenManager { get; private set; }

	public virtual bool SwitchToMainStateDefaultOnApplicationPause
	{
		get { return false; }
	}

	public virtual TutorialGameStateId TutorialStateId
	{
		get { return TutorialGameStateId.TUTORIAL_GAME_STATE_DEFAULT; }
	}

	public bool DefaultCameraZoomEnabled
	{
		get; protected set;
	}

	public bool DefaultCameraMoveEnabled
	{
		get; protected set;
	}

	public void Init(IMutableScreenManager screenManager)
	{
		ScreenManager = screenManager;
	}

	public bool RewardAnimationEnabled
	{
		get { return true; }
	}

	public virtual bool DragAllowed
	{
		get { return true; }
	}

	public virtual bool ContainsContextButtons()
	{
		return false;
	}

	/// <summary>
	/// Disables the fixed list of context buttons, then clears the screen's dynamic context
	/// buttons. Unlike DisableMainButtons, it does not check for a null main screen.
	/// </summary>
	public virtual void DisableContextButtons()
	{
		var screen = Game.Instance.GetMainScreen();
		screen.DisableButton(ButtonType.RoomInfo);
		screen.DisableButton(ButtonType.Train);
		screen.DisableButton(ButtonType.UpgradeRoom);
		screen.DisableButton(ButtonType.ForceBuild);
		screen.DisableButton(ButtonType.ForceBuildFree);
		screen.DisableButton(ButtonType.EditLocation);
		screen.DisableButton(ButtonType.RemoveObstacle);
		screen.DisableButton(ButtonType.Caravan);
		screen.DisableButton(ButtonType.Craft);
		screen.DisableButton(ButtonType.Arsenal);
		screen.DisableButton(ButtonType.Repair);
		screen.DisableButton(ButtonType.SpellFactory);
		screen.DisableButton(ButtonType.SpellUpgradeFactory);
		screen.DisableButton(ButtonType.CancelGrade);
		screen.DisableButton(ButtonType.Clan);
		screen.DisableButton(ButtonType.GlobalHealing);
        screen.DisableButton(ButtonType.Trophy);
        screen.DisableButton(ButtonType.ClanWars);
        screen.DisableButton(ButtonType.Gemstone);
        screen.DisableButton(ButtonType.DecreaseTrainingByWathingAds);
        screen.DisableButton(ButtonType.CustomizeCastle);

		screen.ClearContextButtons();
	}

	/// <summary>
	/// Returns false both when no room is under the point and when input to the room is blocked, so
	/// the TrySelectObject chain moves on to obstacles in either case.
	/// </summary>
	protected virtual bool TrySelectRoom(Vector2 screenPosition)
	{
		var selectedRoom = Game.Instance.Location.Rooms.GetInScreenPosition(screenPosition);
		if (selectedRoom != null)
		{
			if (!Game.Instance.TouchHandler.IsInputAllowed(selectedRoom.gameObject))
			{
				return false;
			}

			Game.Instance.Location.SetState(MainStateSelectedRoom.Create(selectedRoom));
			return true;
		}

		return false;
	}

	/// <summary>
	/// Only an active obstacle counts. Selection itself is delegated to the obstacles collection.
	/// </summary>
	protected virtual bool TrySelectObstacle(Vector2 screenPosition)
	{
		var obstacle = Game.Instance.Location.Obstacles.GetInScreenPosition(screenPosition);
		if (obstacle != null && obstacle.activeSelf)
		{
			if (!Game.Instance.TouchHandler.IsInputAllowed(obstacle.gameObject))
			{
				return false;
			}

			Game.Instance.Location.Obstacles.TrySelectObstacle(obstacle);
			return true;
		}


		return false;
	}

	/// <summary>
	/// The || chain short-circuits, so its order is the priority: selectables, then resource,
	/// craft, trophy and gemstone collection, then unit, room and obstacle. Example: if
	/// TryCollectResources returns true for a tap, TrySelectRoom is never reached for that tap.
	/// </summary>
	protected bool TrySelectObject(Vector2 screenPosition)
	{
		if (_successfullySelectedInThisFrame)
		{
			return false;
		}

		bool isSelectedInThisFrame = TrySelectSelectables(screenPosition) ||
		                             Game.Instance.Location.Rooms.TryCollectResources(screenPosition) ||
		                             Game.Instance.Location.Rooms.TryCollectCraft(screenPosition) ||
		                             Game.Instance.Location.Rooms.TryCollectTrophies(screenPosition) ||
		                             Game.Instance.Location.Rooms.TryCollectGemstonesCraftPiecesDiffuse(screenPosition) ||
		                             TrySelectUnit(screenPosition) ||
		                             TrySelectRoom(screenPosition) ||
		                             TrySelectObstacle(screenPosition);

		// The |= keeps the flag set for the rest of the frame even if a later call fails.
		_successfullySelectedInThisFrame |= isSelectedInThisFrame;
		return isSelectedInThisFrame;
	}

	/// <summary>
	/// Besides selecting the object, it passes it to every current scheduled tutorial action so
	/// tutorial steps can react to the selection.
	/// </summary>
	private bool TrySelectSelectables(Vector2 screenPosition)
	{
		var selectable = Game.Instance.Location.Selectables.GetInScreenPosition(screenPosition);

		if (selectable != null && selectable.gameObject.activeSelf)
		{
			if (!Game.Instance.TouchHandler.IsInputAllowed(selectable.gameObject))
			{
				return false;
			}

			selectable.Select();
			foreach (var action in Tutorial.ScheduledTutorialEntity.GetCurrentActions())
			{
				action.OnSelect(selectable);
			}

			return true;
		}

		return false;
	}

	/// <summary>
	/// Returns false when a unit is already selected, so the tap falls through to room and obstacle
	/// selection. A unit with an active click activity performs that activity instead of being
	/// selected. This happens only when anchored UI is not being hidden and the location is the
	/// player's own normal location; otherwise the unit is selected and its info dialog opens.
	/// </summary>
	private bool TrySelectUnit(Vector2 screenPosition)
	{
		if (Game.Instance.Location.Units.SelectionHelper.HasSelected())
		{
			return false;
		}

		var selectedUnit = Game.Instance.Location.Units.SelectionHelper.FindCycled(screenPosition);
		if (selectedUnit != null)
		{
			if (!Game.Instance.TouchHandler.IsInputAllowed(selectedUnit.gameObject))
			{
				return false;
			}

			if (!Tutorial.ScheduledTutorialEntity.IsHideAnchoredUiObjectsNeeded())
			{
				var activityHolder = global::Units.ClickActivityHolderHelper.GetActiveActivityHolder(selectedUnit);
				if (activityHolder != null)
				{
					if (Game.IsOurNormalLocation())
					{
						activityHolder.RealizeClickActivity();
						return true;
					}
				}
			}

			selectedUnit.GetComponent<UnitVisualController>().Select();
			ShowUnitInfo(selectedUnit);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Clears both button groups before re-enabling, so buttons whose conditions have lapsed
	/// (offers, clan war, captcha, server stop, update) disappear.
	/// </summary>
	public virtual void RefreshMainButtons()
	{
		DisableMainButtons();
		DisableContextButtons();
		if (HasMainButtons())
		{
			EnableMainButtons();
		}
	}

	private void EnableMainButtons()
	{
		var screen = Game.Instance.GetMainScreen();

		// Every main button runs AnyButtonClick before its own handler.
		screen.EnableButton(ButtonType.Shop, new List<System.Action> {AnyButtonClick, OpenShop});
		screen.EnableButton(ButtonType.Storage, new List<System.Action> {AnyButtonClick, OpenStorage});
		screen.EnableButton(ButtonType.Quests, new List<System.Action> {AnyButtonClick, OpenQuest});
		screen.EnableButton(ButtonType.Achievements, new List<System.Action> {AnyButtonClick, OpenAchievement});
		screen.EnableButton(ButtonType.Rating, new List<System.Action> {AnyButtonClick, OpenRating});
		screen.EnableButton(ButtonType.AttackLog, new List<System.Action> {AnyButtonClick, OpenAttackLog});
		screen.EnableButton(ButtonType.Settings, new List<System.Action> {AnyButtonClick, OpenSettings});
		screen.EnableButton(ButtonType.ToBattle, new List<System.Action> {AnyButtonClick, GoToBattle});
		screen.EnableButton(ButtonType.News, new List<System.Action> {AnyButtonClick, OpenNews});
		// Conditional buttons reflect their condition only at the moment of enabling. Their
		// handlers check again on click because the condition can change in between.
		if(Main.Instance.Session.ServerStop.NeedShowStopAlert())
		{
			screen.EnableButton(ButtonType.StopServer, new List<System.Action> {AnyButtonClick, OpenServerPlannedStopDialog});
		}
		if (Sh.ServerInteraction.ClientVersionCommand.IsUpdateInStoreAvailable)
        {
            screen.EnableButton(ButtonType.UpdateGameAvailable, new List<System.Action> {AnyButtonClick, OpenUpdateGameDialog});
        }
		// Chat gets only the common hook; no open action is attached here.
		screen.EnableButton(ButtonType.Chat, new List<System.Action> { AnyButtonClick });
		if (Main.Instance.Session.Offers.HasAnyOffersForDialog())
		{
			screen.EnableButton(ButtonType.Offers, new List<System.Action> { AnyButtonClick, TryOpenOffers  });
		}

		if (Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsClanWarActive())
		{
			screen.EnableButton(ButtonType.ClanWarsActive, new List<System.Action> { AnyButtonClick, TryOpenClanWarsMap });
		}
		
		if (Main.Instance.Session.Captcha.IsDebuffActive())
		{
			screen.EnableButton(ButtonType.Captcha, new List<System.Action> { AnyButtonClick, ShowBattleDebuffDialog });
		}
	}

	/// <summary>
	/// Hook that runs before every main-button action; empty by default.
	/// </summary>
	protected virtual void AnyButtonClick()
	{
	}

	protected void DisableMainButtons()
	{
		var screen = Game.Instance.GetMainScreen();
		// A missing main screen is logged and the method returns without disabling anything.
		if (screen == null)
		{
			Sh.Utils.Log.Logger.Error("MainStateBase.DisableButtons no main screen");
			return;
		}

		screen.DisableButton(ButtonType.Shop);
		screen.DisableButton(ButtonType.Storage);
		screen.DisableButton(ButtonType.Quests);
		screen.DisableButton(ButtonType.Achievements);
		screen.DisableButton(ButtonType.Rating);
		screen.DisableButton(ButtonType.AttackLog);
		screen.DisableButton(ButtonType.Settings);
		screen.DisableButton(ButtonType.ToBattle);
		screen.DisableButton(ButtonType.StopServer);
		screen.DisableButton(ButtonType.UpdateGameAvailable);
        screen.DisableButton(ButtonType.News);
        screen.DisableButton(ButtonType.Chat);
		screen.DisableButton(ButtonType.Offers);
		screen.DisableButton(ButtonType.ClanWarsActive);
		screen.DisableButton(ButtonType.Captcha);

		screen.ClearContextButtons();
	}

	private void OpenShop()
	{
		Game.Instance.Location.SetState(new MainStateShop());
	}

	private void OpenStorage()
	{
		Main.Instance.GuiManager.ShowDialog<StorageDialog>();
	}

	private void OpenQuest()
	{
		// With no quests, a message is shown and the location returns to the default main state
		// instead of opening the dialog.
		if (Game.Instance.Location.Quests.HasQuests())
		{
			Main.Instance.GuiManager.ShowDialog<QuestDialog>();
		}
		else
		{
			Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Quest.Active.Empty"));
			Game.Instance.Location.SetState(MainStateDefault.Instance);
		}
	}

	private void OpenAchievement()
	{
		// The container is built before the dialog is shown and is passed in through Init
		// afterwards.
		var achievementsContainer = AchievementsContainer.CreateForOurLocation();
		var achievementDialog = Main.Instance.GuiManager.ShowDialog<AchievementDialog>();
		achievementDialog.Init(achievementsContainer);
	}

	private void OpenRating()
	{
		Main.Instance.GuiManager.ShowDialog<RatingAndFriendsDialog>();
	}

	private void OpenAttackLog()
	{
		Main.Instance.GuiManager.ShowDialog<AttackLogDialog>();
	}

	private void OpenSettings()
	{
		// During the main tutorial a separate tutorial variant of the settings dialog is used.
		if (Main.Instance.Session.Tutorial.IsUnderMainTutorial())
		{
			Main.Instance.GuiManager.ShowDialog<UI.SettingsDialogTutorial>();
		}
		else
		{
			Main.Instance.GuiManager.ShowDialog<UI.SettingsDialog>();
		}
	}

	private void GoToBattle()
	{
		Main.Instance.Session.TravelMap.ShowGlobalMap();
		DataHelper.BattleNavigations.TryStartNavigation();
	}

	/// <summary>
	/// Passes true so the player is told why the editor is blocked by random events.
	/// </summary>
	protected void EditLocation()
	{
		if (CanOpenEditor(true))
		{
			Game.Instance.Location.Editor.Open();
		}
	}

	protected void CustomizeCastle()
	{
		// When customizing is unavailable, nothing is shown here; any feedback is left to
		// CheckCustomizeAvailability.
		if (!Game.Instance.Location.CustomizeCastleManager.CheckCustomizeAvailability())
		{
			return;
		}

		Game.Instance.Location.CustomizeCastleManager.ShowUi();
	}

	/// <summary>
	/// Fails silently when the throne room grade does not allow the editor. It also fails when any
	/// room has a RoomEventController or the random events manager is not empty, and in that case a
	/// message is shown only if notifyAboutEvents is true.
	/// </summary>
	protected static bool CanOpenEditor(bool notifyAboutEvents)
	{
		if (!Game.Instance.Location.EditorIsAvailableByThroneRoomGrade()) return false;

		bool hasRoomWithRandomEvent = false;
		foreach (var roomBase in Game.Instance.Location.Rooms)
		{
			if (roomBase.GetComponent<Rooms.RoomEventController>() != null)
			{
				hasRoomWithRandomEvent = true;
				break;
			}
		}

		if (hasRoomWithRandomEvent || !Game.Instance.Location.RandomEventsManager.Empty)
		{
			if (notifyAboutEvents)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.RandomEvents.EditorProhibited"));
			}

			return false;
		}

		return true;
	}

	private void OpenServerPlannedStopDialog()
	{
		if(Main.Instance.Session.ServerStop.NeedShowStopAlert()) Main.Instance.GuiManager.ShowDialog<ServerPlannedStopDialog>();
	}
	
	private void OpenUpdateGameDialog()
    {
        if (Sh.ServerInteraction.ClientVersionCommand.IsUpdateInStoreAvailable) Main.Instance.GuiManager.ShowDialog<UpdateGameDialog>();
    }

	/// <summary>
	/// Resets the press timer and caches tutorial status. Main buttons are enabled without being
	/// disabled first; RefreshMainButtons is the path that clears them.
	/// </summary>
	public virtual void OnEnter()
	{
		_startPressTime = 0f;
		_isUnderTutorial = Main.Instance.Session.Tutorial.IsUnderAnyTutorial();
		
		if (HasMainButtons())
		{
			EnableMainButtons();
		}
	}

	public virtual void OnExit()
	{
		_startPressTime = 0f;
	}

	public virtual void OnLocationDestroy()
	{
	}

	public virtual void Update()
	{
		_successfullySelectedInThisFrame = false;

		// While under a tutorial or when subclasses forbid it, the timer is zeroed every frame, so
		// a hold can never complete.
		if (_isUnderTutorial || !SwitchToEditorAllowed())
		{
			_startPressTime = 0f;
			return;
		}
	
		TrySwitchToEditor();
	}

	/// <summary>
	/// The long-press path checks only the throne room grade; it does not run the random-event
	/// checks in CanOpenEditor.
	/// </summary>
	private void TrySwitchToEditor()
	{
		if (_startPressTime <= float.Epsilon)
		{
			return;
		}

		if ((GameTime.MillisecondsFromStart - _startPressTime) > DelayBeforeSwitchToEditor &&
		    Game.Instance.Location.EditorIsAvailableByThroneRoomGrade())
		{
			Game.Instance.Location.SetState(new MainStateSwitchToEditor(_pressPosition));
		}
	}

	/// <summary>
	/// A unit under the finger takes precedence and moves the location into the pre-drag state.
	/// Only when no allowed unit is hit can a room press arm the editor timer.
	/// </summary>
	public virtual void OnStartPress(Vector2 screenPosition, int touchId)
	{
		_startPressTime = 0f;

		if (!TryPressUnit(screenPosition, touchId))
		{
			TryPressRoom(screenPosition);
		}
	}

	/// <summary>
	/// Arms the timer only when a room is under the point and input to it is allowed; otherwise the
	/// timer stays at zero from OnStartPress.
	/// </summary>
	private void TryPressRoom(Vector2 screenPosition)
	{
		var room = Game.Instance.Location.Rooms.GetInScreenPosition(screenPosition);
		if (room == null)
		{
			return;
		}

		if (Game.Instance.TouchHandler.IsInputAllowed(room.gameObject))
		{
			_startPressTime = GameTime.MillisecondsFromStart;
			_pressPosition = screenPosition;
		}
	}

	private static bool TryPressUnit(Vector2 screenPosition, int touchId)
	{
		// Uses the same cycled lookup as TrySelectUnit, but it is not blocked by an existing unit
		// selection.
		var unit = Game.Instance.Location.Units.SelectionHelper.FindCycled(screenPosition);
		if (unit != null && Game.Instance.TouchHandler.IsInputAllowed(unit.gameObject))
		{
			Game.Instance.Location.SetState(new MainStatePreDragUnit(unit, touchId, screenPosition));
			return true;
		}

		return false;
	}

	public virtual void OnEndPress(Vector2 screenPosition, int touchId)
	{
		// Releasing, clicking or starting a drag all zero the timer, so the editor switch happens
		// only when the press is held past the delay.
		_startPressTime = 0f;
	}

	public virtual void OnLocationClick(Vector2 screenPosition)
	{
		_startPressTime = 0f;
	}

	public virtual void OnLocationDoubleClick(Vector2 screenPosition)
	{
		// Not allowed by default
	}

	public virtual void StartDrag(Vector3 position, Vector2 screenPosition, int touchId)
	{
		_startPressTime = 0f;
	}

	public virtual void ContinueDrag(Vector3 position, Vector2 screenPosition, int touchId)
	{
	}

	public virtual void EndDrag(Vector3 worldPosition, Vector2 screenPosition, int touchId)
	{
	}

	public virtual void CancelDrag(Vector3 position, Vector2 screenPosition, int touchId)
	{
	}

	/// <summary>
	/// Child units get their own info dialog; every other unit gets the general unit info dialog,
	/// each initialized with the unit.
	/// </summary>
	private static void ShowUnitInfo(Unit selectedUnit)
	{
		if (selectedUnit.IsChild())
		{
			var childInfoDialog = Main.Instance.GuiManager.ShowDialog<UnityUI.ChildInfoDialog>();
			childInfoDialog.Init(selectedUnit);
		}
		else
		{
			var unitInfoDialog = Main.Instance.GuiManager.ShowDialog<UnityUI.UnitInfoDialog>();
			unitInfoDialog.Init(selectedUnit);
		}
	}

	public virtual void OnConstructionComplete(Rooms.RoomBase room, BuildType buildType, bool stacked)
	{
	}

	public virtual void OnStacked(List<Rooms.RoomBase> stackedRooms, Rooms.RoomBase finalRoom)
	{
	}

	/// <summary>
	/// The main screen is shown and its unit-on-location info made visible only when it is not
	/// already current; an already current screen is left unchanged.
	/// </summary>
	protected void ShowMainScreenOnly()
	{
		if (!ScreenManager.IsCurrentScreen<MainScreen>())
		{
			var screen = ScreenManager.ShowScreen<MainScreen>();
			screen.SetUnitOnLocationInfoVisible(true);
		}
	}

	private void OpenNews()
	{
		Game.Instance.Location.News.ShowNews();
	}

	/// <summary>
	/// Checks offers again at click time. If none remain, the button is disabled and no dialog
	/// opens.
	/// </summary>
	private void TryOpenOffers()
	{
		if (!Main.Instance.Session.Offers.HasAnyOffersForDialog())
		{
			Game.Instance.GetMainScreen().DisableButton(ButtonType.Offers);
			return;
		}
		
		Main.Instance.GuiManager.ShowDialog<UnityUI.Offer.OfferDialog>();
	}
	
	/// <summary>
	/// Checks the clan war again at click time. If it is active, open dialogs are closed before
	/// switching to the map state for the current war id.
	/// </summary>
	private void TryOpenClanWarsMap()
	{
		if (!Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsClanWarActive())
		{
			Game.Instance.GetMainScreen().DisableButton(ButtonType.ClanWarsActive);
			return;
		}

		Main.Instance.GuiManager.CloseActiveDialogs();
		Game.Instance.Location.SetState(new MainStateClanWarMap(Main.Instance.Session.ClanManager.ClanWars.ShortInfo.ClanWarId));
	}

	private void ShowBattleDebuffDialog()
	{
		Main.Instance.Session.Captcha.ShowBattleDebuffDialog();
	}
}
}
