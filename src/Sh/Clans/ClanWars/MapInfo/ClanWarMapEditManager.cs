/*
 * Tracks a player's edits to a clan war map. Squads taken off the map are held in an extracted set
 * until placed again, and placed or replaced squads go into a placed set; each change is also
 * applied to the editable map. Editing calls first check the player's edit rights, and a failed
 * check can end editing through the callback given to SetMap. Unit data for the player's clan is
 * cached by player id, filled in SetMap and AddUnits, and used to rank extracted squads by power.
 * Subscribers to ChangesMade are notified after each change.
 */
namespace Sh.Clans.ClanWars.MapInfo
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Sh.ServerInteraction;
	using Sh.UnityUI.GuiSystem;
	using Sh.Utils.Log;

	/// <summary>
	/// Controls state of all editing actions for ClanWarMapInformation like extracting or placing squads.
	/// </summary>
	public class ClanWarMapEditManager
	{
		/// <summary>
		/// Current edited map.
		/// </summary>
		public EditableClanWarMapInfo EditableMap { get; private set; }

		/// <summary>
		/// The dictionaries are created here so that the Clear call at the start of SetMap has
		/// objects to work on before any map is set.
		/// </summary>
		public ClanWarMapEditManager()
		{
			this._placedSquads = new Dictionary<int, ClanWarSquadInfo>();
			this._extractedSquads = new Dictionary<int, ClanWarSquadInfo>();
			this._units = new Dictionary<int, ClanWarSquadUnitsWrapper>();
		}

		/// <summary>
		/// Event raised when map changes.
		/// </summary>
		public event Action ChangesMade;

		public void SetMap(EditableClanWarMapInfo map, Action onStopEditing)
		{
			this.Clear();
			this.EditableMap = map;
			this._onStopEditing = onStopEditing;
			this._placedSquads = new Dictionary<int, ClanWarSquadInfo>();
			this._extractedSquads = new Dictionary<int, ClanWarSquadInfo>();
			this._units = new Dictionary<int, ClanWarSquadUnitsWrapper>();

			// Units are keyed by the owning player's id; a later entry for the same id overwrites
			// an earlier one.
			foreach (ClanWarPointInfo point in map.Points)
			{
				var playerClanId = Main.Instance.Session.ClanManager.GetPlayerClan().Id;
				foreach (var squadUnit in point.GetUnitsForClan(playerClanId))
				{
					this._units[squadUnit.Player.Id] = new ClanWarSquadUnitsWrapper(
						squadUnit,
						Main.Instance.Session.ClanManager.GetPlayerClan());
				}
			}

			this.CallChanges();
		}

		public void ExtractSquad(ClanWarSquadInfo squad)
		{
			if (!this.CheckForRights())
			{
				return;
			}

			// Extracting the same character twice is rejected with a log entry, leaving both sets
			// and the map unchanged.
			if (this._extractedSquads.ContainsKey(squad.CharacterId))
			{
				Logger.Error("squad with characterId " + squad.CharacterId + " is already extracted!");
				return;
			}

			// A squad placed earlier in this session is dropped from the placed set, so it is
			// reported only as extracted.
			if (this._placedSquads.ContainsKey(squad.CharacterId))
			{
				this._placedSquads.Remove(squad.CharacterId);
			}

			// The stored copy keeps the suitable points but is given point 0 and slot -1 instead
			// of its position on the map.
			var movedSquad = new ClanWarSquadInfo(squad.CharacterId, 0, -1, squad.SuitablePoints);
			this._extractedSquads.Add(movedSquad.CharacterId, movedSquad);
			this.EditableMap.ExtractSquad(squad);
			this.CallChanges();
		}

		public void PlaceSquad(int characterId, int pointId, int slotIndex)
		{
			if (!this.CheckForRights())
			{
				return;
			}

			// A squad can only be placed after it has been extracted.
			if (!this._extractedSquads.ContainsKey(characterId))
			{
				Logger.Error("squad with characterId " + characterId + "was not extracted!");
				return;
			}

			var squad = this._extractedSquads[characterId];
			// If the point is not in the squad's suitable points, a message is shown and the squad
			// stays extracted.
			if (!squad.SuitablePoints.Contains(pointId))
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarPointRestrictions.NotPassed"));
				return;
			}

			var movedSquad = new ClanWarSquadInfo(characterId, pointId, slotIndex, squad.SuitablePoints);
			this._extractedSquads.Remove(characterId);
			this._placedSquads.Add(squad.CharacterId, movedSquad);
			this.EditableMap.AddSquad(movedSquad);
			this.CallChanges();
		}

		public void ReplaceSquads(IList<ClanWarSquadInfo> squads)
		{
			if (!this.CheckForRights())
			{
				return;
			}

			foreach (var squad in squads)
			{
				// The indexer overwrites any earlier placement for the character, and the
				// extracted set is left as it is.
				this._placedSquads[squad.CharacterId] = squad;
				this.EditableMap.ChangeSquad(squad);
			}

			this.CallChanges();
		}

		public IList<int> RemovedSquads
		{
			get
			{
				// Keys equal each squad's CharacterId, so this returns the same ids as
				// ExtractedCharacters.
				return this._extractedSquads.Select(item => item.Key).ToList();
			}
		}

		public IList<CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad> PlacedSquads
		{
			get
			{
				return this._placedSquads.Values.Select(this.CreateEditedSquad).ToList();
			}
		}

		public IList<int> ExtractedCharacters
		{
			get
			{
				return this._extractedSquads.Values.Select(item => item.CharacterId).ToList();
			}
		}

		private CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad CreateEditedSquad(ClanWarSquadInfo squadInfo)
		{
			var result = new CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad(
				squadInfo.CharacterId,
				squadInfo.PointId,
				squadInfo.SlotIndexId);
			return result;
		}

		public void Clear()
		{
			this._extractedSquads.Clear();
			this._placedSquads.Clear();
			this._units.Clear();
		}

		public ClanWarSquadInfo GetExtractedSquad(int squadId)
		{
			// Only logs. The indexer below still throws if the key is missing, so callers should
			// check HasExtractedSquad first.
			if (!this._extractedSquads.ContainsKey(squadId))
			{
				Logger.Error("can't find extracted squad with character id " + squadId);
			}

			return this._extractedSquads[squadId];
		}

		public bool HasExtractedSquad(int id)
		{
			return this._extractedSquads.ContainsKey(id);
		}

		public bool HasChanges
		{
			get
			{
				// True while any extraction or placement, including one from ReplaceSquads, is
				// pending.
				return this._extractedSquads.Count > 0 || this._placedSquads.Count > 0;
			}
		}

		public void AddUnits(IList<ClanWarSquadUnitsInPointResponse.Types.SquadsForClan> squadsForClans)
		{
			// Only the entry for the player's clan is used. If several entries match, First takes
			// the earliest one.
			if (squadsForClans.Any(item => item.ClanId == Main.Instance.Session.ClanManager.GetPlayerClan().Id))
			{
				var clanUnits =
					squadsForClans.First(item => item.ClanId == Main.Instance.Session.ClanManager.GetPlayerClan().Id);
				foreach (var squadUnit in clanUnits.SquadsList)
				{
					this._units[squadUnit.Player.Id] = new ClanWarSquadUnitsWrapper(
						squadUnit,
						Main.Instance.Session.ClanManager.GetPlayerClan());
				}
			}

			this.CallChanges();
		}

		public ClanWarSquadUnitsWrapper GetUnitsForSquad(int squadCharacterId)
		{
			// Only logs. The lookup below throws if the key is missing, so callers should check
			// HasUnits first.
			if (!this._units.ContainsKey(squadCharacterId))
			{
				Logger.Error("Can't find units for squadCharacterId " + squadCharacterId);
			}

			return this._units[squadCharacterId];
		}

		private void CallChanges()
		{
			if (this.ChangesMade != null)
			{
				this.ChangesMade();
			}
		}

		public bool HasUnits(int squadCharacterId)
		{
			return this._units.ContainsKey(squadCharacterId);
		}

		public IList<ClanWarSquadUnitsWrapper> GetSortedExtractedSquads()
		{
			var result = new List<ClanWarSquadUnitsWrapper>();
			foreach (var squad in this._extractedSquads.Values)
			{
				// Squads with no cached units are logged and left out, so the result can be
				// shorter than the extracted set.
				if (this._units.ContainsKey(squad.CharacterId))
				{
					result.Add(this._units[squad.CharacterId]);
				}
				else
				{
					Logger.Error("Can't find extracted units for character with id " + squad.CharacterId);
				}
			}

			result.Sort(this.SortSquadsByPower);

			return result;
		}

		private int SortSquadsByPower(ClanWarSquadUnitsWrapper x, ClanWarSquadUnitsWrapper y)
		{
			// Sorts by descending power. For example, x at 50 and y at 80 give 30, which is
			// positive, so x goes after y.
			return y.GetPower() - x.GetPower();
		}

		public bool CheckForRights()
		{
			// On failure this shows a warning, runs the stop callback, closes dialogs, raises
			// ChangesMade and returns false, so the calling edit does nothing.
			if (!Main.Instance.Session.ClanManager.ClanWars.PlayerHasRightsToEditMap())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWars.Warning.NotEnoughRights"));
				if (this._onStopEditing != null)
				{
					this._onStopEditing();
				}

				Main.Instance.GuiManager.CloseActiveDialogs();
				CallChanges();
				return false;
			}

			return true;
		}

		public void MarkPointReady(int pointId, bool ready)
		{
			// Needs SetMap to have run first; otherwise the call only logs. Unlike the squad
			// edits, this does not check rights.
			if (this.EditableMap != null)
			{
				this.EditableMap.MarkPointReady(pointId, ready);
				this.CallChanges();
			}
			else
			{
				Logger.Error("Editable Map not initialized");
			}
		}

		/// <summary>
		/// Both sets are keyed by character id; placed entries hold the new point and slot for each
		/// squad.
		/// </summary>
		private Dictionary<int, ClanWarSquadInfo> _placedSquads;
		private Dictionary<int, ClanWarSquadInfo> _extractedSquads;

		private Dictionary<int, ClanWarSquadUnitsWrapper> _units;
		private Action _onStopEditing;
	}
}
