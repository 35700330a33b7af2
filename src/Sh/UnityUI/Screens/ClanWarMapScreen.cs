/*
 * Drives the clan war map screen. Once the map info is loaded, it places one clickable point view
 * per map point over the battle map camera. On every refresh it resets shared buttons and panels
 * and then sets them for the current phase: finished, management (with optional edit mode and
 * squad storage panel) or fighting. Init must run first: it stores the managers and subscribes to
 * their events, and OnDestroy removes those subscriptions. It also keeps, in account-dependent
 * saved data, the war id where the player's squad was placed, so it can warn when that squad
 * disappears from the map.
 */
namespace Sh.UnityUI.Screens
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using BattleMap;
	using Sh.BattleMap;
	using Clans;
	using Clans.ClanWars;
	using Clans.ClanWars.MapInfo;
	using LocationState;
	using UnityEngine;
	using UnityEngine.UI;
	using UnityUI.Dialogs;
	using UnityUI.Dialogs.ClanWars;
	using UnityUI.Dialogs.Tourney;
	using UnityUI.GuiSystem;
	using Utils;
	using Utils.Log;
	using Logger = Utils.Log.Logger;

    public class ClanWarMapScreen : BaseScreen
	{
		[SerializeField] private ClanWarMapPointView _pointViewPrefab;
		[SerializeField] private RectTransform _pointViewsContainer;
		[SerializeField] private RectTransform _squadStorageContainer;
		[SerializeField] private RectTransform _chatContainer;
		[SerializeField] private ClanWarSquadStorage _squadStoragePrefab;
		[SerializeField] private ClanWarStatusPanel _clanWarStatus;
		[SerializeField] private ClanWarClanListPanel _clansList;
		[SerializeField] private SpriteStorage _pointSprites;
		[SerializeField] private GameObject _throbber;

		[SerializeField] private Button _helpTooltipButton;
		[SerializeField] private Button _goHomeButtonButton;
		[SerializeField] private Button _exitEditModeButton;
		[SerializeField] private float _defaultStatusPanelSize;
		[SerializeField] private float _editModePanelSize;
		
		/// <summary>
		/// Key in account-dependent saved data for the id of the war where our squad was last
		/// placed; written by PlaceUnits and CheckClanWarSquadState, deleted by RemoveUnits and
		/// OnMapUpdated.
		/// </summary>
		private const string LastClanWarID = "LastClanWarID";

		private ClanWarMapInfo _clanWarMapInfo;
		private BattleMapView _battleMapView;
		private ClanWarMapManager _clanWarMapManager;
		/// <summary>
		/// Point views and the clans list are built once, on the first refresh that finds the map
		/// ready.
		/// </summary>
		private bool _viewsInitialized = false;
		/// <summary>
		/// Keyed by point id; filled in CreatePointViews and afterwards only updated.
		/// </summary>
		private Dictionary<int, ClanWarMapPointView> _pointViews;
		private IClanWarsManager _clanWarsManager;
		/// <summary>
		/// Non-null only while edit mode shows the squad storage panel; destroyed and reset to null
		/// when editing ends.
		/// </summary>
		private ClanWarSquadStorage _clanWarSquadStorage = null;
		/// <summary>
		/// Set while a changes request from CheckClanWarSquadState is pending; it keeps IsMapReady
		/// false.
		/// </summary>
		private bool _isUpdateRequested = false;

		public override bool ShouldBeCached()
		{
			return false;
		}

		public override void HandleBack()
		{
			OnClose();
		}

        /// <summary>
        /// Attaches the shared chat to this screen's container as soon as the object wakes,
        /// independently of Init.
        /// </summary>
        private void Awake()
		{
			Main.Instance.GuiManager.Chat.AddChatTo(_chatContainer);
		}

		/// <summary>
		/// The panel is hidden immediately and then shown. Its hide callback toggles chat and the
		/// home button.
		/// </summary>
		private void CreateSquadStorageView()
        {
            _clanWarSquadStorage = ClanWarSquadStorage.CreateInstance(_squadStoragePrefab, _squadStorageContainer);
			_clanWarSquadStorage.ShowExpandButton(true);
			_clanWarSquadStorage.PanelHidden = OnSquadsPanelHidden;
			_clanWarSquadStorage.Init(_clanWarMapInfo.EditorChanges);
			_clanWarSquadStorage.HideImmediate();
			_clanWarSquadStorage.Show();
		}

		/// <summary>
		/// Shows chat and the home button only while the squad panel is hidden, and hides them
		/// while it is open.
		/// </summary>
		private void OnSquadsPanelHidden(bool hidden)
		{
			_chatContainer.gameObject.SetActive(hidden);
			_goHomeButtonButton.gameObject.SetActive(hidden);
		}

		/// <summary>
		/// Removes each handler Init added; each group is null-checked because the screen can be
		/// destroyed without Init having run.
		/// </summary>
		private void OnDestroy()
		{
			if (_clanWarMapInfo != null)
			{
				_clanWarMapInfo.OnUpdate -= OnMapUpdated;
				_clanWarMapInfo.EditorChanges.ChangesMade -= UpdateView;
				_clanWarMapInfo.OnEditorModeChanged -= UpdateView;
			}

			if (_clanWarsManager != null)
			{
				_clanWarsManager.Events.ShortClanWarStateChanged -= OnShortStateChanged;
			}

			if (_clanWarMapManager != null)
			{
				_clanWarMapManager.OnPlaceUnits -= PlaceUnits;
				_clanWarMapManager.OnRemoveUnits -= RemoveUnits;
			}
		}

		/// <summary>
		/// Ignored when the player has no clan. Refreshes while clan wars are enabled; otherwise
		/// warns and returns the location to its default state.
		/// </summary>
		private void OnShortStateChanged()
		{
			if (!Main.Instance.Session.ClanManager.IsPlayerInClan())
			{
				return;
			}

			if (Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsClanWarsEnabledOnServer())
			{
				UpdateView();
			}
			else
			{
				var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
				dialog.InitOkDialog(
                    Localization.Get("LID.ClanWars.PlaceSquad.ErrorWindow.Title"),
                    Localization.Get("LID.ClanWars.Warning.ClanWarsDisabled"),
                    Localization.Get("LID.Ok"));
				dialog.OnOk = () => { dialog.Hide(false); };
                
                Game.Instance.Location.SetState(MainStateDefault.Instance);
            }
		}

		/// <summary>
		/// Subscribes to map, editor, war and unit events. If the map is not ready yet, it hides
		/// the clans list, shows the throbber and puts the status panel in loading mode until a
		/// later refresh replaces them.
		/// </summary>
		public void Init(BattleMapView mapView, ClanWarMapInfo clanWarMapInfo, IClanWarsManager clanWarsManager, ClanWarMapManager clanWarMapManager)
		{
			_battleMapView = mapView;
			_clanWarMapInfo = clanWarMapInfo;
			_clanWarsManager = clanWarsManager;
			_clanWarMapManager = clanWarMapManager;

			_clanWarMapInfo.OnUpdate += OnMapUpdated;
			_clanWarsManager.Events.ShortClanWarStateChanged += OnShortStateChanged;
			_clanWarMapInfo.EditorChanges.ChangesMade += UpdateView;
			_clanWarMapInfo.OnEditorModeChanged += UpdateView;
			_clanWarMapManager.OnPlaceUnits += PlaceUnits;
			_clanWarMapManager.OnRemoveUnits += RemoveUnits;

			if (!IsMapReady())
			{
				_clansList.gameObject.SetActive(false);
				_throbber.gameObject.SetActive(true);
				_clanWarStatus.InitLoading();
			}

			UpdateView();
		}

		/// <summary>
		/// Tracks our squad. While the war is unfinished, manageable and is this map's war, a squad
		/// on the map saves the war id. A missing squad whose war matches the saved id triggers a
		/// changes request and sets the pending flag. Example: saved id 12, map war 12, no squad on
		/// the map, so _isUpdateRequested becomes true.
		/// </summary>
		private void CheckClanWarSquadState()
		{
			// Cleared first so that any early return leaves no stale pending flag.
			_isUpdateRequested = false;
			if (_clanWarMapInfo.ClanWarLogicallyFinished())
			{
				return;
			}

			if (!_clanWarsManager.ShortInfo.ClanWarCanBeManaged())
			{
				return;
			}

			if (_clanWarsManager.ShortInfo.ClanWarId != _clanWarMapManager.Info.ClanWarId)
			{
				return;
			}

			if (_clanWarsManager.ShortInfo.SquadOnTheMap)
			{
				SharedData.AccountDependent.SaveString(LastClanWarID, _clanWarMapInfo.ClanWarId.ToString());
			}
			else
			{
				if (SharedData.AccountDependent.Contains(LastClanWarID))
				{
					var savedClanWarID = SharedData.AccountDependent.LoadString(LastClanWarID, string.Empty);
					if (_clanWarMapInfo.ClanWarId.ToString() == savedClanWarID)
					{
						_isUpdateRequested = true;
						_clanWarMapManager.RequestChanges();
					}
				}
			}
		}

		/// <summary>
		/// Unit event handlers keep the saved war id in step with where our squad is placed.
		/// </summary>
		private void PlaceUnits()
		{
			SharedData.AccountDependent.SaveString(LastClanWarID, _clanWarMapInfo.ClanWarId.ToString());
		}

		private void RemoveUnits()
		{
			SharedData.AccountDependent.Delete(LastClanWarID);
		}

		/// <summary>
		/// When the check has just requested changes, the removal message is shown and the saved id
		/// deleted. The flag is then cleared so it does not keep IsMapReady false for the refresh
		/// that follows.
		/// </summary>
		private void OnMapUpdated()
		{
			CheckClanWarSquadState();

			if (_isUpdateRequested)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarMapScreen.YourSquadRemovedFromMap"));
				SharedData.AccountDependent.Delete(LastClanWarID);
			}
			
			_isUpdateRequested = false;
			UpdateView();
		}

		/// <summary>
		/// Ready means loaded and no changes request pending.
		/// </summary>
		private bool IsMapReady()
		{
			return _clanWarMapInfo.IsLoaded() && !_isUpdateRequested;
		}
		
		/// <summary>
		/// Refreshes on re-enable, but only after Init has set the managers. UpdateView ignores
		/// calls while the object is inactive, so this catches up on events missed while it was
		/// disabled.
		/// </summary>
		private void OnEnable()
        {
            if (_clanWarsManager != null)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Central refresh, called from events, closing dialogs and coroutines. It stops running
        /// wait coroutines before the readiness check, so a refresh that exits early still leaves
        /// none running. When the map is ready, it resets the UI, builds views once, and applies
        /// the phase state and point states.
        /// </summary>
        private void UpdateView()
		{
			// Unity's overloaded comparison reports a destroyed object as null, which catches
			// callbacks reaching a destroyed screen.
			if (this == null || gameObject == null)
			{
				Logger.Warning("ClanWarMapScreen.UpdateView screen is destroyed");
				return;
			}

			if (!gameObject.activeInHierarchy)
			{
				Logger.Warning("ClanWarMapScreen.UpdateView not active");
				return;
			}

			StopAllCoroutines();

			if (!IsMapReady())
			{
				return;
			}
            
			ResetUi();

			if (!_viewsInitialized)
			{
				_throbber.gameObject.SetActive(false);
				CreatePointViews(_battleMapView, _clanWarMapInfo.Points);
				_clansList.Init(_clanWarMapInfo);
				_viewsInitialized = true;
			}

			UpdateState();
			UpdatePointViews(_clanWarMapInfo.Points, _clanWarMapInfo);
		}

		/// <summary>
		/// Puts every control into its default, non-edit layout; UpdateState then changes only what
		/// the current phase needs. Chat stays hidden while a point dialog is open.
		/// </summary>
		private void ResetUi()
		{
			_exitEditModeButton.gameObject.SetActive(false);
			_goHomeButtonButton.gameObject.SetActive(true);
			_helpTooltipButton.gameObject.SetActive(true);
			_clansList.gameObject.SetActive(true);
			_chatContainer.gameObject.SetActive(!HasActivePointInfoDialogs());
			_clanWarStatus.SetSize(_defaultStatusPanelSize);
		}

		private bool HasActivePointInfoDialogs()
		{
			return Main.Instance.GuiManager.HasDialog<ClanWarEditPointDialog>() || Main.Instance.GuiManager.HasDialog<ClanWarPointDialog>();
		}

		/// <summary>
		/// Picks one of three phases. If battles are finished: complete status, greyed map, edit
		/// mode dropped. If management is still open (finish time not yet passed): management
		/// status, plus the edit layout and squad panel while editing, or the panel destroyed when
		/// not. Otherwise, fighting: a countdown to the finish time.
		/// </summary>
		private void UpdateState()
		{
			// Show results list
			if (_clanWarsManager.ShortInfo.ClanWarId == _clanWarMapInfo.ClanWarId && _clanWarsManager.ShortInfo.IsFighting() || _clanWarMapInfo.ClanWarLogicallyFinished())
			{
				_clansList.ShowResultsInfo();
			}

			if (_clanWarMapInfo.ClanWarBattlesFinished())
			{
				_clanWarStatus.InitComplete();
				TryDesaturate();
				TryForceLeaveEditMode();
			}
			else if (_clanWarsManager.ShortInfo.ClanWarCanBeManaged() && _clanWarsManager.ShortInfo.FinishTime >= GameTime.ServerTime)
			{
				// Example: finish time 1000 and server time 940 give 60 seconds of management
				// left.
				var managementTime = _clanWarsManager.ShortInfo.FinishTime - GameTime.ServerTime;
				var pointId = _clanWarMapInfo.GetPointIdForOurSquad();
				_clanWarStatus.InitManagement(_clanWarMapManager, managementTime, pointId);

				if (_clanWarMapManager.Info.EditingNow)
				{
					// Drops edit mode once the management time runs out, even if no other refresh
					// happens.
					StartCoroutine(WaitForEndManagement(_clanWarsManager.ShortInfo.FinishTime));
					_goHomeButtonButton.gameObject.SetActive(false);
					_clansList.gameObject.SetActive(false);
					_helpTooltipButton.gameObject.SetActive(false);
					_clanWarStatus.SetSize(_editModePanelSize);
					_exitEditModeButton.gameObject.SetActive(true);
					if (_clanWarSquadStorage == null)
					{
						CreateSquadStorageView();
					}

					// While a point dialog is open, both the squad panel and chat are hidden;
					// otherwise the panel is shown and chat follows the panel's hidden state.
					if (HasActivePointInfoDialogs())
					{
						_clanWarSquadStorage.gameObject.SetActive(false);
						_chatContainer.gameObject.SetActive(false);
					}
					else
					{
						_clanWarSquadStorage.gameObject.SetActive(true);
						OnSquadsPanelHidden(_clanWarSquadStorage.IsHidden);
					}
				}
				else
				{
					if (_clanWarSquadStorage != null)
					{
						Destroy(_clanWarSquadStorage.gameObject);
						_clanWarSquadStorage = null;
					}
				}
			}
			else
			{
				_clanWarStatus.InitFighting(_clanWarsManager.ShortInfo.FinishTime - GameTime.ServerTime);

				// All() also returns true for an empty point collection.
				bool allBattlesFinished = _clanWarMapInfo.Points.Values.All(p => p.BattleState != null && p.BattleState.Finished);
				if (allBattlesFinished)
				{
					var battlesStartTimes = _clanWarMapInfo.GetAllBattlestStartTime();
					if (battlesStartTimes.Count > 0)
					{
						// Example: latest start 500 plus a battle duration of 300 gives 800; at
						// server time 700 the coroutine waits until 800 and then refreshes.
						int battlesFinishTime = battlesStartTimes.Max() + DataHelper.ClanWars.ClanWarBattleDuration;
						if (battlesFinishTime > GameTime.ServerTime)
						{
							StartCoroutine(WaitForEndBattles(battlesFinishTime));
						}
					}
				}
				
				TryForceLeaveEditMode();
			}
		}

		/// <summary>
		/// Acts only if the squad panel exists. The panel is destroyed first, so the nested refresh
		/// triggered by CancelEditing returns here without repeating the dialog. When clan wars are
		/// still enabled, the dialog text depends on clan membership, its OK button closes all
		/// active dialogs, and editing is cancelled.
		/// </summary>
		private void TryForceLeaveEditMode()
		{
			if (_clanWarSquadStorage == null)
			{
				return;
			}

			Destroy(_clanWarSquadStorage.gameObject);
			_clanWarSquadStorage = null;

			if (_clanWarsManager.ShortInfo.IsClanWarsEnabledOnServer())
			{
				var textId = Main.Instance.Session.ClanManager.IsPlayerInClan() ? "LID.ClanWar.MapUi.EditMode.DiscardingChanges" : "LID.ClanWars.Warning.NoClan";
				var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
				dialog.InitOkDialog(
                    Localization.Get("LID.ClanWars.PlaceSquad.ErrorWindow.Title"),
                    Localization.Get(textId),
                    Localization.Get("LID.Ok"));
				dialog.OnOk = () =>
				{
					Main.Instance.GuiManager.CloseActiveDialogs();
					dialog.Hide(false);
				};

				CancelEditing();
			}
		}

		/// <summary>
		/// Checks every frame until the management end time, then drops edit mode.
		/// </summary>
		private IEnumerator WaitForEndManagement(int managementEndTime)
		{
			while (GameTime.ServerTime < managementEndTime)
			{
				yield return null;
			}

			TryForceLeaveEditMode();
		}

		/// <summary>
		/// Checks every half second until the battles end time, then refreshes so the finished
		/// state is shown.
		/// </summary>
		private IEnumerator WaitForEndBattles(int battlesEndTime)
		{
			while (GameTime.ServerTime < battlesEndTime)
			{
				yield return new WaitForSeconds(0.5f);
			}

			UpdateView();
		}

		/// <summary>
		/// The Desaturated flag keeps repeated refreshes from greying the map again.
		/// </summary>
		private void TryDesaturate()
		{
			var desaturator = _battleMapView.GetComponent<RendererDesaturator>();
			if (desaturator != null && !desaturator.Desaturated)
			{
				desaturator.Desaturate();
			}
		}

		/// <summary>
		/// Projects each point's world coordinates through the map camera into screen space and
		/// places a view there. Views are added from highest screen y to lowest, so points lower on
		/// screen come later among the container's children and draw over higher ones.
		/// </summary>
		private void CreatePointViews(BattleMapView mapView, Dictionary<int, ClanWarPointInfo> points)
		{
			// Created even when points is null, so UpdatePointViews later finds an empty
			// dictionary rather than null.
			_pointViews = new Dictionary<int, ClanWarMapPointView>();

			if (points == null)
			{
				return;
			}

			var mapCamera = mapView.mainCamera;
			var viewPositions = points
				.Select(kvp => new KeyValuePair<int, Vector3>(kvp.Key, mapCamera.WorldToScreenPoint(new Vector3(kvp.Value.Coordinates.x, kvp.Value.Coordinates.y, kvp.Value.Coordinates.z))))
				.OrderByDescending(kvp => kvp.Value.y);
			foreach (KeyValuePair<int, Vector3> kvp in viewPositions)
			{
				ClanWarMapPointView view = Instantiate(_pointViewPrefab);
				view.gameObject.transform.SetParent(_pointViewsContainer, false);
				view.gameObject.transform.position = kvp.Value;
				view.gameObject.SetActive(true);
				view.Init(_clanWarMapInfo, points[kvp.Key], _pointSprites, OnPointClicked);
				_pointViews.Add(kvp.Key, view);
			}
		}
		
		/// <summary>
		/// EditingNow is tested again after CheckForRights rather than reused, so the dialog choice
		/// uses its value after the rights check. Either dialog refreshes the screen on close;
		/// until then the squad panel and chat are hidden.
		/// </summary>
		private void OnPointClicked(ClanWarPointInfo point)
		{
			if (_clanWarMapInfo.EditingNow)
			{
				_clanWarMapInfo.EditorChanges.CheckForRights();
			}
			
			if (_clanWarMapInfo.EditingNow)
			{
				_clanWarMapManager.RefreshUnitsIfNeeded(point);
				
				var dialog = Main.Instance.GuiManager.ShowDialog<ClanWarEditPointDialog>();
				dialog.Init(point.MapInfo.EditorChanges, point.Id);
				dialog.AddCloseCallback(UpdateView);
			}
			else
			{
				var dialog = Main.Instance.GuiManager.ShowDialog<ClanWarPointDialog>();
				dialog.Init(point, _clanWarMapManager);
				dialog.AddCloseCallback(UpdateView);
			}
			if (_clanWarSquadStorage != null)
			{
				_clanWarSquadStorage.gameObject.SetActive(false);
			}
			_chatContainer.gameObject.SetActive(false);
		}

		/// <summary>
		/// Updates only points that already have a view, telling each one whether the current
		/// character has units there.
		/// </summary>
		private void UpdatePointViews(Dictionary<int, ClanWarPointInfo> points, ClanWarMapInfo clanWarMap)
		{
			if (points == null)
			{
				return;
			}

            foreach (KeyValuePair<int, ClanWarPointInfo> kvp in points)
            {
                var pointId = kvp.Key;
                if (!_pointViews.ContainsKey(pointId))
                {
                    continue;
                }

                var hasOurSquad = clanWarMap.HasUnitsForCharacter(pointId, Game.Id);
                _pointViews[pointId].UpdateView(hasOurSquad);
            }
		}

		public void OnInfo()
		{
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltipWithHeaderLeftAligned>(this.GetComponentInParent<GuiBase>(), _helpTooltipButton.transform.position);
			tooltip.Init(Localization.Get("LID.ClanWar.MapTooltip.Title"), Localization.Get("LID.ClanWar.MapTooltip.Description"));
		}

		public void OnResults()
		{
            var dialog = Main.Instance.GuiManager.ShowDialog<Dialogs.ClanWars.ClanWarResult.ClanWarResultDialog>();
            dialog.Init(_clanWarMapInfo.ClanWarId, _clanWarMapInfo.ScoresResult);
		}

		/// <summary>
		/// If squads were extracted, shows the squad panel and asks for confirmation first;
		/// otherwise saves at once.
		/// </summary>
		public void OnSaveChanges()
		{
			if (_clanWarMapInfo.EditorChanges.ExtractedCharacters.Count > 0)
			{
				_clanWarSquadStorage.Show();
				var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
				dialog.InitYesNoDialog(
                    Localization.Get("LID.ClanWar.MapUi.SaveEditing.SquadsExtracted.Title"),
                    Localization.Get("LID.ClanWar.MapUi.SaveEditing.SquadsExtracted.Description"),
                    Localization.Get("LID.Ok"),
					Localization.Get("LID.Cancel"));
				dialog.OnYesNo = ConfirmSaveEditing;
			}
			else
			{
				ConfirmSaveEditing(true);
			}
		}

		/// <summary>
		/// Unsubscribes from editor changes in both outcomes. Yes completes the editing and
		/// refreshes; no collapses the squad panel.
		/// </summary>
		private void ConfirmSaveEditing(bool value)
		{
			_clanWarMapInfo.EditorChanges.ChangesMade -= UpdateView;
			if (value)
			{
				_clanWarMapManager.CompleteEditing();
				UpdateView();
			}
			else
			{
				_clanWarSquadStorage.HideImmediate();
			}
		}

		/// <summary>
		/// Asks before discarding only when there are unsaved changes.
		/// </summary>
		public void OnExitEditMode()
		{
			if (_clanWarMapInfo.EditorChanges.HasChanges)
			{
				var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
                dialog.InitYesNoDialog(
					Localization.Get("LID.ClanWar.MapUi.EditMode.ExitWarning.Title"),
					Localization.Get("LID.ClanWar.MapUi.EditMode.ExitWarning.Description"),
					Localization.Get("LID.Yes"),
					Localization.Get("LID.No"));
				dialog.OnYesNo = y =>
				{
					if (y) { CancelEditing(); }
				};
			}
			else
			{
				CancelEditing();
			}
		}

		private void CancelEditing()
		{
			_clanWarMapManager.CancelEditing();
			UpdateView();
		}

		public void OnEnterEditMode()
		{
			_clanWarMapManager.StartEditing();
			UpdateView();
		}

		/// <summary>
		/// Returns the location to its default state and asks the clan wars manager to reopen its
		/// main UI.
		/// </summary>
		public void OnClose()
		{
            Game.Instance.Location.StateManager.SetState(MainStateDefault.Instance);
            Main.Instance.Session.ClanManager.ClanWars.TryOpenMainUi(false);
        }

		public override Camera GetCameraForBlurredBackground()
		{
			return _battleMapView.mainCamera;
		}
    }
}
