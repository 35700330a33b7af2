/*
 * Tracks one unit's training cycle: the trained stat, the server time the cycle began and its
 * length in seconds, where a start time of zero or less means no cycle runs (Reset sets -1).
 * StartNewCycle picks the length from the room's TrainDurationsList and calls Init, which raises
 * OnTrainInfoActualize. A cycle ends through DecreaseDuration and CompleteCycle once time runs
 * out, through Force after paying diamonds, or through Restart; each then resets and starts the
 * next cycle if both caps allow, otherwise marks the unit inactive.
 */
using System;
using Sh.Checkers;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Room.Types;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using UnityEngine;

namespace Sh.Rooms.HelpingComponents {
	public class TrainUnitInfo {
		/// <summary>
		/// TrainingRoom is taken only when the worker currently works in a TRAINING room; Stat is
		/// set later by Init or OnAddToTrainingRoom.
		/// </summary>
		public TrainUnitInfo(Unit unit) {
			Unit = unit;

			if (Unit.GetWorker().CurrentWorkingRoomTypeIs(Settings.Room.Types.Type.TRAINING)) {
				TrainingRoom = Unit.GetWorker().CurrentWorkingRoom.Room.GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext);
			}
			
			Reset();
		}

		public Unit Unit       { get; private set; }
		public UnitStat Stat   { get; private set; }
		public TrainingRoomArticle TrainingRoom { get; private set; }

		private int _trainStartTime;
		/// <summary>
		/// seconds
		/// </summary>
		private int _duration;

		public Action OnTrainInfoActualize;
		public Action OnTrainComplete;
		
		/// <summary>
		/// Re-reads TrainingRoom from the worker's current room, so that room must be non-null.
		/// </summary>
		public void Init(UnitStat stat, int trainStartTime, int duration) {
			Stat            = stat;
			_trainStartTime = trainStartTime;
			_duration       = duration;
			TrainingRoom     = Unit.GetWorker().CurrentWorkingRoom.Room.GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext);

			if (OnTrainInfoActualize != null) {
				OnTrainInfoActualize();
			}
        }

		/// <summary>
		/// True only once time ran out for a started cycle with a known stat while the unit works
		/// in a room not under construction; CanForceTrain is the same test for a running cycle.
		/// </summary>
		public bool CanCompeteTrainCycle {
			get {
				if (!TrainCompleted()){
					return false;
				}

				return Stat != UnitStat.UNKNOWN_UNIT_STAT
						&& _trainStartTime > 0
						&& Unit.GetWorker().Working
                        && !Unit.GetWorker().CurrentWorkingRoom.GetRoom().IsUnderConstruction();
			}
		}
		
		public int Duration {
			get { return _duration; }
		}

		public bool CanForceTrain {
			get {
				if (TrainCompleted()) {
					return false;
				}

				return Stat != UnitStat.UNKNOWN_UNIT_STAT
						&& _trainStartTime > 0
						&& Unit.GetWorker().Working
                        && !Unit.GetWorker().CurrentWorkingRoom.GetRoom().IsUnderConstruction();
			}
		}

		/// <summary>
		/// No diamonds are spent once remaining time is zero or less.
		/// </summary>
		public void DoForceTrain() {
			int leftTime = GetLeftTime();
			if (leftTime <= 0) {
				return;
			}
			TryForceTrain();
		}

		public void StartNewCycle() {
			if (!CanTrainUnitInRoom()) {
				return;
			}
			
			int duration = 0;
			int currStat = Unit.GetStats().GetBase(TrainingRoom.Stat).ExactInt();

			// Picks the smallest ToValue above the current stat and its duration. Example: entries
			// (5, 60) and (10, 120) with stat 7 give 120 seconds. CanTrainUnitInRoom keeps the
			// stat below the largest ToValue, so some entry matches.
			int tmpValue = int.MaxValue;

			foreach (TrainingRoomArticle.Types.StatTrainDuration statTrainDuration in TrainingRoom.TrainDurationsList) {
				if (currStat < statTrainDuration.ToValue && tmpValue > statTrainDuration.ToValue) {
					tmpValue = statTrainDuration.ToValue;
					duration = statTrainDuration.Duration;
				}
			}

			Init(TrainingRoom.Stat, GameTime.ServerTime, duration);
			
			if (Unit.GetTrainTimer() != null) {
				Unit.GetTrainTimer().SetTime(GetLeftTime());
			}

			Unit.SetInactive(false);
		}
		
		
		public int GetForcePrice() {
			int cost = MoneyUtils.GetDiamondsToForce(GetLeftTime(), Settings.ProcessTimeCost.Types.ProcessType.TRAINING_PROCESS);
			return cost;
		}

		private void TryForceTrain() {
			if (!CanForceTrain) {
				return;
			}

			Force();
		}

		/// <summary>
		/// Price follows the remaining time; Force is handed to the checker as its callback, and
		/// nothing is paid or changed when the check returns false.
		/// </summary>
		private void Force() {
			int forcePrice = MoneyUtils.GetDiamondsToForce(GetLeftTime(), Settings.ProcessTimeCost.Types.ProcessType.TRAINING_PROCESS);
			ResourcesCollection forceCost = new ResourcesCollection(ResourceType.DIAMOND, forcePrice);

			CheckerCase without = CheckerCaseFactory.CreateForHasEnoughResources(forceCost, () => GuiFactory.ShowRoomInfoDialog(Unit.GetWorker().CurrentWorkingRoom.GetRoom()));
		    if (!ComplexChecker.CheckAndShowDialog(without, Force)) {
				return;
			}
		    
		    // Shown before the stat changes, since the message adds the delta to the current value
		    // itself.
		    ShowCompleteMessage();

			int delta = GetUnitTrainDeltaInRoom();
			// Sends the new value (rounded base + delta) with the price, then subtracts the
			// diamonds locally via the inverted collection.
			TrainingCompleteCommand.Send(Unit.Id, Stat, Unit.GetStats().GetBase(Stat).RoundedInt() + delta, forcePrice);
			Game.Instance.Location.OurResources.DeltaResources(new ResourcesCollection(ResourceType.DIAMOND, forcePrice).Invert());
			Game.Instance.Location.Happiness.Increase(IncreaseEventType.TRAINING_COMPLETE);
			Game.Instance.TryToUpdateStatsOnMainScreen();

			Unit.GetStats().DeltaBase(Unit.TrainInfo.Stat, delta);

			// Reset first so the info reads as idle if no new cycle can start.
			Reset();
			if (CanTrainUnitInRoom()) {
				StartNewCycle();
			} else {
				Unit.SetInactive(true);
			}

			if (OnTrainComplete != null) {
				OnTrainComplete();
			}
		}

		private void ShowCompleteMessage() {
			Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Rooms.Training.Improved $unit $statName $delta",
                                                         Unit.UnitName,
                                                         Localization.Get(DataHelper.StatData.GetUnitStatDescription(Stat).Name),
                                                         Unit.GetStats().GetBase(Stat).ExactInt() + GetUnitTrainDeltaInRoom()));
		}
		
		/// <summary>
		/// Negative once overdue. Example: duration 300, start 1000, server time 1120 gives 180.
		/// </summary>
		public int GetLeftTime() {
			return Duration - (GameTime.ServerTime - _trainStartTime);
		}

        public int GetTrainStartTime() {
			return _trainStartTime;
		}

        public void SetTrainStartTime(int serverTime) {
            _trainStartTime = serverTime;
		}
		
		public bool TrainCompleted() {
			if (Stat == UnitStat.UNKNOWN_UNIT_STAT || _trainStartTime <= 0) {
				return false;
			}

			int leftTime = GameTime.ServerTime - _trainStartTime;
			int resultTime = Duration - leftTime;

			return resultTime <= 0;
		}

		public void OnAddToTrainingRoom(TrainingRoomArticle room) {
			TrainingRoom = room;
			Stat = room.Stat;

			if (OnTrainInfoActualize != null) {
				OnTrainInfoActualize();
			}
		}

		public void OnRemoveFromTrainingRoom() {
			TrainingRoom = null;
			Stat = UnitStat.UNKNOWN_UNIT_STAT;
			Reset();

			if (OnTrainInfoActualize != null) {
				OnTrainInfoActualize();
			}
		}

		public void Reset() {
			_trainStartTime = -1;
			_duration       = -1;
		}

		public bool NeedStartNewCycle() {
			return _trainStartTime <= 0 && CanTrainUnitInRoom();
		}

		public float CalculateTrainingProgress() {
			if (TrainCompleted()) {
				return 1;
			}
			if (GetTrainStartTime() <= 0) {
				return 0;
			}
			
			int start = GetTrainStartTime();
			// Max guards against a zero or negative duration. Example: 120 of 300 seconds elapsed
			// gives 0.4.
			return ((float)(GameTime.ServerTime - start)) / Math.Max(Duration, 1);
		}

		/// <summary>
		/// Largest ToValue of the room, or 0 for a null room or empty list.
		/// </summary>
		public static int GetRoomTrainCap(TrainingRoomArticle room) {
			if (room == null) {
				return 0;
			}

			int cap = 0;
			foreach (TrainingRoomArticle.Types.StatTrainDuration statTrainDuration in room.TrainDurationsList) {
				if (statTrainDuration.ToValue > cap) {
					cap = statTrainDuration.ToValue;
				}
			}

			return cap;
		}

		public int GetRoomTrainCap() {
			return GetRoomTrainCap(TrainingRoom);
		}

		/// <summary>
		/// A unit without Potential has no own cap, so only the room cap limits it.
		/// </summary>
		public static int GetUnitTrainCap(Unit unit) {
			return unit.Potential != null ? unit.Potential.Cap : Int32.MaxValue;
		}

		public int GetUnitTrainCap() {
			return GetUnitTrainCap(Unit);
		}
		
		/// <summary>
		/// The stat must be strictly below both caps; with room cap 10 a stat of 10 stops training.
		/// </summary>
		private bool CanTrainUnitInRoom() {
			if (TrainingRoom == null || Stat == UnitStat.UNKNOWN_UNIT_STAT) {
				return false;
			}

			if (Unit.GetWorker().CurrentWorkingRoom != null && Unit.GetWorker().CurrentWorkingRoom.GetRoom().IsUnderConstruction()) {
				return false;
			}

			int unitTrainCap = GetUnitTrainCap(Unit);
			int roomTrainCap = GetRoomTrainCap(TrainingRoom);
			int currStat     = Unit.GetStats().GetBase(TrainingRoom.Stat).ExactInt();

			return (currStat < roomTrainCap) && (currStat < unitTrainCap);
		}

		/// <summary>
		/// Returns the duration of the first entry in list order whose ToValue exceeds the stat,
		/// matching StartNewCycle's choice only when the list is ordered by ToValue; 0 without a
		/// room or match.
		/// </summary>
		public static int GetUnitTrainDurationInRoom(TrainUnitInfo info) {
			if (info.TrainingRoom == null) {
				return 0;
			}

			int currStat     = info.Unit.GetStats().GetBase(info.TrainingRoom.Stat).ExactInt();
			foreach (TrainingRoomArticle.Types.StatTrainDuration statTrainDuration in info.TrainingRoom.TrainDurationsList) {
				if (statTrainDuration.ToValue > currStat) {
					return statTrainDuration.Duration;
				}
			}
			
			return 0;
		}
		
		public int GetUnitTrainDeltaInRoom() {
			// let for now and forever be this constant
			return 1;
		}

		/// <summary>
		/// Also removes any TrainingCompleteComponent from the unit and refreshes the room's hint;
		/// needs a current working room.
		/// </summary>
		public void Restart() {
			Reset();
			if (CanTrainUnitInRoom()) {
				StartNewCycle();
			} else {
				Unit.SetInactive(true);
			}

			if (OnTrainComplete != null) {
				OnTrainComplete();
			}

			global::Units.TrainingCompleteComponent com = Unit.GetComponent<global::Units.TrainingCompleteComponent>();
			if (com != null) {
				UnityEngine.Object.Destroy(com);
			}
			
			Unit.GetWorker().CurrentWorkingRoom.GetRoom().GetTraining().UpdateTrainFighterHintVisibility();
		}

		public string GetStopTrainHint() {
			if (TrainingRoom == null || Stat == UnitStat.UNKNOWN_UNIT_STAT)
				return string.Empty;

			int unitTrainCap = this.GetUnitTrainCap();
			int roomTrainCap = this.GetRoomTrainCap();
			int currStat = Unit.GetStats().GetBase(TrainingRoom.Stat).ExactInt();

			// The unit's own cap is reported before the room cap; the room hint names the next
			// grade.
			if (unitTrainCap <= currStat)
				return Localization.Get("LID.Window.Training.MaxPotentialHint");
			if (roomTrainCap <= currStat)
				return Localization.Get("LID.Window.Training.RoomLevelHint", Unit.GetWorker().CurrentWorkingRoom.Room.Grade + 1);

			return string.Empty;
		}
		
		/// <summary>
		/// Shortening the duration can finish the cycle at once.
		/// </summary>
		public void DecreaseDuration(int timeDecrease) {
			_duration -= timeDecrease;
			if (CanCompeteTrainCycle) {
			    CompleteCycle();
			}
		}

		/// <summary>
		/// Unlike Force, OnTrainComplete fires before the next cycle starts; the completion command
		/// goes out last, with the stat already raised by 1.
		/// </summary>
		public void CompleteCycle() {
			ShowCompleteMessage();
			Unit.GetStats().DeltaBase(Stat, 1);
			Game.Instance.Location.Happiness.Increase(IncreaseEventType.TRAINING_COMPLETE);
			Reset();
			if (OnTrainComplete != null) {
				OnTrainComplete();
			}

			if (CanTrainUnitInRoom()) {
				StartNewCycle();	
			} else {
				Unit.SetInactive(true);
			}

			WishComponent.PlayFunAnimation(Unit);
			TrainingCompleteCommand.Send(Unit.Id, Stat, Unit.GetStats().GetBase(Stat).RoundedInt());
		}

	}

	public static class TrainUnitInfoExtension {
		/// <summary>
		/// Outside TrainUnitInfo, info.CanTrainUnitInRoom() resolves here because the instance
		/// method is private; this one requires a current working room.
		/// </summary>
		public static bool CanTrainUnitInRoom(this TrainUnitInfo info) {
			if (info.TrainingRoom == null || info.Stat == UnitStat.UNKNOWN_UNIT_STAT) {
				return false;
			}
			
			if (info.Unit.GetWorker().CurrentWorkingRoom.GetRoom().IsUnderConstruction()) {
				return false;
			}

			int unitTrainCap = info.GetUnitTrainCap();
			int roomTrainCap = info.GetRoomTrainCap();
			int currStat     = info.Unit.GetStats().GetBase(info.TrainingRoom.Stat).ExactInt();

			return (currStat < roomTrainCap) && (currStat < unitTrainCap);
		}
	}
}
