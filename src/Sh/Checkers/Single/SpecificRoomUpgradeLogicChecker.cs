/*
 * Decides whether a placed room may be upgraded now, and explains why not. A room with a
 * RoomEventController component is always blocked. Otherwise arsenal, workshop and the two spell
 * factory types are blocked while an upgrade, craft or production runs, and every other type
 * passes. GetNotificationMessage walks the same checks in the same order, so its text matches the
 * condition that failed.
 */
using System;
using Object = UnityEngine.Object;

namespace Sh.Checkers.Single
{
	public class SpecificRoomUpgradeLogicChecker : SimpleSingleChecker
	{
		private readonly global::Sh.Rooms.RoomBase _room;

		public SpecificRoomUpgradeLogicChecker(global::Sh.Rooms.RoomBase room)
		{
			this._room = room;
		}

		protected override bool InternalCheck()
		{
			if (this._room.GetComponent<global::Sh.Rooms.RoomEventController>() != null)
			{
				return false;
			}

			// Each case reads a component or factory that the room type is expected to have; if
			// GetComponent finds none, calling a method on the null result throws instead of
			// returning false.
			switch (this._room.Room.Type)
			{
				case global::Sh.Settings.Room.Types.Type.ARSENAL:
					return !this._room.GetComponent<global::Sh.Defence.ArsenalRoom>().IsUpgradingDefenceNow();
				case global::Sh.Settings.Room.Types.Type.WORKSHOP:
					return !this._room.GetComponent<global::Sh.Rooms.WorkshopRoomStateHolder>().HasActiveCraftElement();
				case global::Sh.Settings.Room.Types.Type.SPELL_UPGRADE_FACTORY:
					return !this._room.GetSpellUpgradeFactory().IsUpgradingNow();
				case global::Sh.Settings.Room.Types.Type.SPELL_FACTORY:
					return !this._room.GetSpellFactory().HasProduction();
			}
			return true;
		}

		public override string GetNotificationMessage()
		{
			if (this._room.GetComponent<global::Sh.Rooms.RoomEventController>() != null)
			{
				return Localization.Get("LID.RandomEvents.RoomUpgradeProhibited");
			}

			switch (this._room.Room.Type)
			{
				case global::Sh.Settings.Room.Types.Type.ARSENAL:
					return Localization.Get("LID.Arsenal.Messages.FinishDefenceUpgradeBeforeRoomUpgrade");
				case global::Sh.Settings.Room.Types.Type.WORKSHOP:
					return Localization.Get("LID.Workshop.Messages.FinishCraftBeforeRoomUpgrade");
				case global::Sh.Settings.Room.Types.Type.SPELL_UPGRADE_FACTORY:
					return Localization.Get("LID.SpellFactory.Messages.FinishSpellUpgradeBeforeRoomUpgrade");
				case global::Sh.Settings.Room.Types.Type.SPELL_FACTORY:
					return Localization.Get("LID.SpellFactory.Messages.FinishSpellProducingBeforeRoomUpgrade");
			}
			// Types without a blocking rule never fail, so no text is needed for them.
			return string.Empty;
		}

		public override void ShowDialog(Action successCallback)
		{
			throw new NotSupportedException();
		}

		public override bool HasDialog()
		{
			return false;
		}
	}
}
