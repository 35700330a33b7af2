/*
 * Plays ambient unit sounds when the camera reaches full zoom on a room. The constructor
 * subscribes to camera position changes, and Destroy must be called to unsubscribe. On each change
 * the room under the camera is found, and a sound plays only when that room differs from the last
 * one. The sound is a construction sound, or a worker sound chosen by room event, work or rest
 * state. Each sound type plays through its own UnitSoundPlayer, built from the sound settings with
 * a cooldown and a play probability.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Audio;
using Sh.Rooms;
using Sh.Settings;

namespace Sh
{
	public class UnitsSoundsManager
	{
		public UnitsSoundsManager()
		{
			Game.Instance.CameraNavigator._onPositionChanged += ProcessPositionChanged;
			InitializePlayers();
		}

		private void InitializePlayers()
		{
			var soundsSettings = DataHelper.GetSoundsSettings();
			if (_players != null) {
				_players.Clear();
			}
			_players = new Dictionary<UnitSoundType, UnitSoundPlayer>
				{
					{ UnitSoundType.AssignToWork, new UnitSoundPlayer(soundsSettings.AssignToWorkSoundCooldown, soundsSettings.UnitAssignWorkPlayProbability) },
					{ UnitSoundType.RemoveClothes, new UnitSoundPlayer(soundsSettings.WearingSoundsCooldown, soundsSettings.UnitWearingPlayProbability) },
					{ UnitSoundType.Rest, new UnitSoundPlayer(soundsSettings.RestSoundCooldown, soundsSettings.UnitRestSoundPlayProbability) },
					{ UnitSoundType.WearClothes, new UnitSoundPlayer(soundsSettings.WearingSoundsCooldown, soundsSettings.UnitWearingPlayProbability) },
					{ UnitSoundType.Work, new UnitSoundPlayer(soundsSettings.WorkSoundCooldown, soundsSettings.UnitWorkSoundPlayProbability) },
					{ UnitSoundType.RandomEvent, new UnitSoundPlayer(soundsSettings.RandomEventSoundCooldown, soundsSettings.UnitInRandomEventPlayProbability) },
					{ UnitSoundType.ClickWishes, new UnitSoundPlayer(soundsSettings.ClickWishesSoundCooldown, soundsSettings.UnitClickWishesPlayProbability) },
				};
		}

		public void ProcessPositionChanged()
		{
			var cameraNavigator = Game.Instance.CameraNavigator;
			// Leaving max zoom, or pointing at no room, clears the current room, so coming back to
			// the same room plays its sound again.
			if (!cameraNavigator.InMaxZoomIn())
			{
				_currentRoom = null;
				return;
			}
			var room = Game.Instance.Location.Rooms.GetInPosition(cameraNavigator.GetLastPosition());
			if (room == null)
			{
				_currentRoom = null;
				return;
			}
			if (_currentRoom != null && room.Id == _currentRoom.Id)
			{
				return;
			}
			_currentRoom = room;
			PlaySoundInRoom();
		}

		private void PlaySoundInRoom()
		{
			if (_currentRoom.IsUnderConstruction())
			{
				Main.Instance.Audio.PlaySound(SoundIds.Room_Building, 1f);
				return;
			}
			if (_currentRoom.GetWorkers() == null || _currentRoom.GetWorkers().Empty())
			{
				return;
			}
			var workers = _currentRoom.GetWorkers();
			int maleCount = workers.Sum(item => item.Sex == Sex.MALE ? 1 : 0);
			// The voice follows the workers' majority, and a tie goes to male: 2 males out of 4
			// give 0.5, so MALE.
			var sex = (float) maleCount / (float) workers.Count() >= 0.5f ? Sex.MALE : Sex.FEMALE;
			var roomEventController = _currentRoom.GetComponent<RoomEventController>();
			// Room event sounds come first. Otherwise any active worker selects work sounds, and
			// all workers inactive selects rest sounds. An empty list plays nothing.
			if (roomEventController != null && !roomEventController.GetRoomEvent().RoomSoundsNullOrEmpty) {
				TryPlaySound(UnitSoundType.RandomEvent, roomEventController.GetRoomEvent().RoomSoundsList, sex);
			} else if (workers.Any(item => !item.IsInactive())) {
				if (!_currentRoom.Room.WorkSoundsNullOrEmpty) {
					TryPlaySound(UnitSoundType.Work, _currentRoom.Room.WorkSoundsList, sex);
				}
			} else {
				if (!_currentRoom.Room.RestSoundsNullOrEmpty) {
					TryPlaySound(UnitSoundType.Rest, _currentRoom.Room.RestSoundsList, sex);
				}
			}
		}

		public void TryPlaySound(UnitSoundType type, IList<string> soundsList, Sex sex)
		{
			// A sound type without a player is ignored.
			if (_players.ContainsKey(type)) {
				_players[type].TryPlay(soundsList, sex);
			}
		}

		public void Destroy()
		{
			Game.Instance.CameraNavigator._onPositionChanged -= ProcessPositionChanged;
		}

		private RoomBase _currentRoom;
		private Dictionary<UnitSoundType, UnitSoundPlayer> _players;
	}
}
