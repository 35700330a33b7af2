/*
 * Follows one unit's pregnancy from its server state to birth. Load or SetPregnancy stores the
 * state and hands the unit to its living room. UpdateGameTime compares server time with start plus
 * duration and, once it has passed, shows a birth icon. Clicking the icon sends the birth command
 * and removes the component if there is room and the unit is not queued; otherwise the player sees
 * a no-place message. While a random event runs, both the time check and the click activity are
 * suspended.
 */
using System;

using UnityEngine;

using Units;
using Sh.UnityUI;
using Sh.UnityUI.LocationObjectsElements;
using Sh.Rooms;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Audio;
using Sh.UnityUI.Dialogs;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Units
{
	public class PregnancyComponent : TimeDependedBehaviour, IUnitStateHolder, IClickActivityHolder, IRandomEventListener
	{
		private UnitEntry.Types.PregnancyState _state;

		private bool _waitForBirth;

		private bool _clickActivity;

		private bool _underRandomEvent;

		private UnitActionIcon _icon;

		private Unit _unit;

		public PregnancyComponent()
		{
			
		}

		protected override void Awake()
		{
			base.Awake();
			_unit = gameObject.GetComponent<Unit>();
		}

		public static bool CanBeAppliedToEntry(UnitEntry unitEntry)
		{
			return unitEntry.HasPregnancy;
		}

		public void Load(UnitEntry entry)
		{
			_state = entry.Pregnancy;
			StartPregnancy();
		}

		public void SetPregnancy(PregnancyStatusResponse pregnancy)
		{
			_state = pregnancy.Pregnancy;
			StartPregnancy();
			Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Rooms.LivingRoom.State5 $male $female", new object[]
			{
				_unit.UnitName,
				_unit.UnitName
			}));
		}

		private void StartPregnancy()
		{
			_unit.VisualController.SetDirty();
			// When Game.IsNotOurNormalLocation is true, only the visuals refresh; no living room
			// is involved.
			if (Game.IsNotOurNormalLocation())
			{
				return;
			}
			Worker worker = _unit.GetWorker();
			if (!worker.CurrentWorkingRoomTypeIs(Settings.Room.Types.Type.LIVING_ROOM))
			{
				return;
			}
			// The worker may be in a living-room type room that has no living-room state; then the
			// pregnancy is only stored here.
			LivingRoomStateHolder livingRoom = worker.CurrentWorkingRoom.GetRoom().GetLivingRoom();
			if (livingRoom == null)
			{
				return;
			}
			livingRoom.BeginPregnancy(_unit);
		}

		private void EndPregnancy()
		{
			// Runs only after a successful birth. It clears the icon, plays the effects and
			// destroys this component.
			enabled = false;
			_unit.GetWorker().OnPregnancyEnded();
			_unit.VisualController.SetDirty();
			Vector2 screen = Camera.main.WorldToScreenPoint(_unit.GetHeadPos());
			Game.Instance.TryToPlayResourceCollectEffect(null, screen, 10);
			RemoveBubble();
			Main.Instance.Audio.PlaySound(SoundIds.UI_ChildBirth);
			VibroHelper.Vibrate(Settings.VibroPattern.LIGHT_SHORT);
			Destroy(this);
		}

		public override void UpdateGameTime()
		{
			// Once _waitForBirth is set, the check stops, so the icon is added once per pregnancy.
			// For example, with start 1000 and duration 600, the icon appears on the first update
			// at server time 1600 or later.
			if (_state == null || Game.IsNotOurNormalLocation() || _underRandomEvent || _waitForBirth)
			{
				return;
			}

			if (GameTime.ServerTime >= _state.StartTime + _state.Duration)
			{
				_waitForBirth = true;
				AddBubble();
			}
		}

		public void OnRandomEventStarted()
		{
			_underRandomEvent = true;
			ClickActivityHolderHelper.OnActivityHoldersChanged(_unit);
		}
		
		public void OnRandomEventFinished()
		{
			_underRandomEvent = false;
			ClickActivityHolderHelper.OnActivityHoldersChanged(_unit);
		}

		private void AddBubble()
		{
			// Guards against a second icon, or a call before the due time.
			if (_icon != null || GameTime.ServerTime < _state.StartTime + _state.Duration)
			{
				Logger.Error("fail to add pregnancy bubble");
				return;
			}
			
			// The completion message appears only when birth is possible now. The icon is added
			// either way, so a click can explain why birth is blocked.
			if (CanBorn())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Pregnant.Complete", new object[]
				{
					_unit.UnitName
				}));
			}

			AnchoredUiObjectWithComponent<UnitActionIcon> anchoredUiObject = Main.Instance.GuiFactory.CreateAnchoredUiObject<UnitActionIcon>();
			_unit.GuiContainer.AddGuiObject(anchoredUiObject);
			_icon = anchoredUiObject.GetComponent();
			_icon.Init(Main.Instance.SpriteStorages.UnitActionIcons.GetBabyBirthIcon(), RealizeClickActivity);
			// Setting click activity also tells ClickActivityHolderHelper that this unit's holders
			// changed.
			ChangeClickActivity(true);
		}

		private void RemoveBubble()
		{
			if (_icon == null)
			{
				Logger.Error("fail to remove pregnancy bubble");
				return;
			}

			_unit.GuiContainer.RemoveGuiObject(_icon);
			_icon = null;
			ChangeClickActivity(false);
		}

		private void ExtractChild()
		{
			// Reports the birth to the server, raises happiness, reserves one unit place for the
			// newborn and recalculates the unit's breeding cooldown.
			PregnancyCommands.SendExtractChild(_unit, GameTime.ServerTime, _state.Name);
			Game.Instance.Location.Happiness.Increase(Settings.IncreaseEventType.BABY_BIRTH);
			Game.Instance.Location.UnitsCounter.ReserveUnitPlace(1);
			_unit.RecalculateBreedingCooldown();
		}

		private bool CanBorn()
		{
			// Birth needs a free unit place and the unit must not be waiting in the spawn queue.
			if (!Game.Instance.Location.UnitsCounter.HasEnoughPlaceForNewUnit())
			{
				return false;
			}

			if (_unit.InQueue)
			{
				return false;
			}

			return true;
		}

		public void SetVisible(bool active)
		{
			if (_icon != null)
			{
				_icon.SetVisibility(active);
			}
		}

		public ClickActivityPriority GetPriority()
		{
			return ClickActivityPriority.Pregnancy;
		}

		private void ChangeClickActivity(bool activity)
		{
			_clickActivity = activity;
			ClickActivityHolderHelper.OnActivityHoldersChanged(_unit);
		}

		public bool HasClickActivity()
		{
			// All three are needed: no random event, the icon active and the due time reached.
			return !_underRandomEvent && _clickActivity && _waitForBirth;
		}

		public void RealizeClickActivity()
		{
			if (CanBorn())
			{
				ChangeClickActivity(false);
				Main.Instance.Audio.PlaySound(SoundIds.Click);
				ExtractChild();
				// Unity defers Destroy until the end of the frame, so _state can still be passed
				// to the dialog on the next line.
				EndPregnancy();
				Main.Instance.GuiManager.ShowDialog<ChildBornDialog>().Init(_unit, _state);
			}
			else
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Location.NoPlaceForNewborn"));
				Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>().Init(_unit);
			}
		}

		public int GetTotalDuration()
		{
			return _state == null ? 0 : _state.Duration;
		}

		public int GetLeftTime()
		{
			// This goes negative once the due time passes; for example, start 1000, duration 600
			// and server time 1700 give -100.
			return _state == null ? 0 : _state.StartTime + _state.Duration - GameTime.ServerTime;
		}
	}
}
