/*
 * Tracks the player's crusade status from the server's short state and sends the player into a
 * crusade scene or dialog. While the player's own normal location is loaded, it listens for
 * premium changes and throne construction. Those events, like UpdateGameTime passing ResetTime,
 * call UpdateShortState, which clears ResetTime, raises ShortStateExpired and requests the state
 * again. ProcessShortState then stores the reply and raises ShortStateUpdated. Full states go to
 * Active.
 */
namespace Sh.Crusade
{
	using System;
	using Location;
	using Rooms;
	using static Session;
	using ServerInteraction;
	using Settings;
	using static Settings.Resources.Types;
	using UnityEngine;
	using UnityUI;
	using UnityUI.Dialogs.Crusade.CreateSquad;
	using UnityUI.GuiSystem;

	public class CrusadeManager : ITimeDependentBehaviour
	{
		public event Action ShortStateUpdated;
		public event Action ShortStateExpired;

		public CrusadePreviousSquadManager PreviousSquad
		{
			// Created on first access and kept afterwards.
			get { return _previousSquad ?? (_previousSquad = new CrusadePreviousSquadManager()); }
		}

		public int ResetTime { get; private set; }

		public ResourceValue Price { get; private set; }

		public CrusadeEntityManager Active { get; private set; }
		public CrusadeTopPeriodsInfo PeriodsInfo { get; private set; }

		private bool _enabled;
		public bool IsEnabled { get { return _enabled; } }

		private int _nextAttempt;
		private bool _hasActive;
		private CrusadePreviousSquadManager _previousSquad;
		public bool HasActive { get { return _hasActive; } }

		public int TotalBattleCount { get; private set; }
		public int WinBattleCount { get; private set; }

		public bool IsPromoAvailable { get; private set; }

		public CrusadeManager()
		{
			Active = new CrusadeEntityManager();
			PeriodsInfo = new CrusadeTopPeriodsInfo();

			// These location hooks stay registered until Dispose, which also removes the premium
			// and room handlers if the own location is loaded.
			AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded += OnAfterOurLocationLoaded;
			AfterLocationLoadedCommands.Instance.BeforeLocationDestruction += OnBeforeLocationDestroyed;
		}

		public void Dispose()
		{
			AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded -= OnAfterOurLocationLoaded;
			AfterLocationLoadedCommands.Instance.BeforeLocationDestruction -= OnBeforeLocationDestroyed;

			if (Game.IsOurNormalLocation())
			{
			    Main.Instance.Session.PremiumState.PremiumChanged -= OnPremiumChanged;
			    Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
			}
		}

		private void OnAfterOurLocationLoaded()
		{
			// Premium and room handlers attach only in the player's own normal location and detach
			// before it is destroyed.
			if (Game.IsOurNormalLocation())
			{
			    Main.Instance.Session.PremiumState.PremiumChanged += OnPremiumChanged;
			    Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;
			}
		}

		private void OnBeforeLocationDestroyed()
		{
			if (Game.IsOurNormalLocation())
			{
			    Main.Instance.Session.PremiumState.PremiumChanged -= OnPremiumChanged;
			    Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
			}
		}

		public bool AttemptCanBeFree()
		{
			// The throne room grade and the stored next attempt number decide whether this attempt
			// is free for premium.
			return DataHelper.Crusade.IsAttemptFreeForPremium(Game.Instance.Location.Rooms.GetThroneRoomGrade(), _nextAttempt);
		}

		public void StartCrusade(CreateCrusadeSquadBuilder builder)
		{
            // A known price is deducted by adding its inverse to the owner's resources. Player
            // info and resources are then copied into Active before the scene change.
            if (Price != null)
				Game.Instance.Location.LocationOwnerResources.DeltaResources(new ResourcesCollection(Price.Type, Price.Value).Invert());

            UpdateLocationData();
			Main.Instance.SceneController.GoToCrusade(new StartCrusadeTask(builder));
		}

		public void ProcessShortState(CrusadeShortStateResponse ext)
		{
			var state = ext.State;

			_enabled = state.Enabled;
			// A reported 0 is stored as 1, so attempt numbers start at 1.
			_nextAttempt = state.NextAttempt == 0 ? 1 : state.NextAttempt;
			_hasActive = state.HasActiveCrusade;
			Price = state.Price;
			ResetTime = state.ResetTime;
			TotalBattleCount = state.BattleCount;
			WinBattleCount = state.BattleWinCount;
			IsPromoAvailable = state.IsPromoAvailable;

			PeriodsInfo.SetFakePeriodTime(state.FakeTopRewardsPeriodEnd);
			PeriodsInfo.UpdateTopPeriods(state.CurrentPeriod, state.PrevPeriodStartTime);

			ShopManager.GetShop<Sh.CrusadeShop>().SetCurrentThroneRoomGrade(state.Throne);

			// If crusades are switched off while the crusade dialog is open, all active dialogs
			// close and a disabled notice is shown.
			if (!_enabled && Main.Instance.GuiManager.HasDialog<CrusadeDialog>())
			{
				Main.Instance.GuiManager.CloseActiveDialogs();
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Crusade.Disabled"));
			}

			if (ShortStateUpdated != null)
				ShortStateUpdated();
		}

	    private void OnPremiumChanged()
        {
            UpdateShortState();
        }

	    private void OnRoomConstructionComplete(RoomBase room)
	    {
            // Only a completed throne room triggers a refresh.
            if (room.Room.Type != Sh.Settings.Room.Types.Type.THRONE)
                return;

	        UpdateShortState();
	    }

	    public void UpdateShortState()
		{
			// Zeroing ResetTime first keeps UpdateGameTime from requesting again until a new short
			// state sets it.
			ResetTime = 0;
			if (ShortStateExpired != null)
				ShortStateExpired();
			
			ServerInteraction.Commands.CrusadeCommands.RequestShortState();
		}

		public void ProcessState(CrusadeFullStateResponse ext)
		{
			Active.Init(ext.State);
		}

        private void UpdateLocationData()
        {
			Active.SetPlayerInfo(Main.Instance.Session.Owner.Name, Main.Instance.Session.Owner.Level, Main.Instance.Session.ClanManager.GetPlayerClanSafe());
            Active.UpdateResources(Game.Instance.Location.OurResources.Current, Game.Instance.Location.OurResources.Max);
        }

	    public bool IsRestrictedByThroneRoom()
	    {
		    return Game.Instance.Location.Rooms.GetThroneRoomGrade() < DataHelper.Crusade.MinThroneRoomGrade;
	    }

		public void TryOpenUi()
		{
		    // Checks run in order: throne grade too low, then disabled, then an active crusade is
		    // resumed by loading its state, and otherwise the start dialog opens.
		    if (IsRestrictedByThroneRoom())
		    {
		        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Crusade.UnavailableByThroneRoom", DataHelper.Crusade.MinThroneRoomGrade));
		        return;
		    }

			if (!_enabled)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Crusade.Disabled"));
			}
			else if (_hasActive)
			{
			    UpdateLocationData();

                Main.Instance.SceneController.GoToCrusade(new RequestCrusadeStateTask());
			}
			else
			{
				Main.Instance.GuiManager.ShowDialog<CrusadeDialog>();
			}
		}

		public void ReturnFromReplay()
		{
			// Time scale returns to 1 and the battle state is cleared before the crusade state is
			// requested.
			Time.timeScale = 1;
			Main.Instance.BattleState.ClearBattle();
			Main.Instance.SceneController.GoToCrusade(new RequestCrusadeStateTask());
		} 

		public void UpdateGameTime()
		{
			PeriodsInfo.UpdateGameTime();

			// When ResetTime is 0 nothing is checked. Otherwise a refresh fires once server time
			// passes it.
			if (ResetTime == 0 || GameTime.ServerTime <= ResetTime)
				return;

			UpdateShortState();
		}

		public TimeDependentType GetTimeDependentType()
		{
			return TimeDependentType.SessionBehaviour;
		}

		public int GetTimeDependentId()
		{
			return 20;
		}

	}
}
