/*
 * Keeps the location's real rooms and a separate set of fake preview rooms, creating their game
 * objects, indexing them in a LocationGraph for every position lookup, and destroying them. Rooms
 * come from server entries, purchases or offline creation, and all pass through CreateNewBaseRoom,
 * which attaches a graphic loader and counts pending loads. A purchase runs StartBuild and later
 * CompleteConstruction, which tries to merge the room with adjacent rooms of the same id and grade
 * through GetPossibleStackInfo and TryStack. The manager also finds free placement spots, handles
 * tap-to-collect actions and forwards location feature events to room listeners; the constructor
 * subscribes to those events and OnDestroy must be called to undo it.
 */
using Sh.Tutorial;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Activities;
using Sh.Audio;
using Sh.LocationState;
using Sh.Rooms;
using Sh.Rooms.Gemstomes;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UI;
using Sh.Units;
using Sh.UnityUI.Craft;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;
using Logger = Sh.Utils.Log.Logger;
using Resources = Sh.Settings.Resources;

namespace Sh.Rooms {
	/// <summary>
	/// Enumerating the manager yields only real rooms in creation order; fake rooms are never
	/// included.
	/// </summary>
	public class RoomsManager : IEnumerable<RoomBase> {
		/// <summary>
		/// Highest room id seen so far. NextRoomId increments before returning, so after entries
		/// with ids 3 and 7 the next new room gets 8.
		/// </summary>
		private int _maxRoomId;
		/// <summary>
		/// Stays 0 until a throne room is created or constructed. While it is 0, CreateNewBaseRoom
		/// registers every room in the graph without a bounds check.
		/// </summary>
		private int _throneRoomGrade = 0;

		private readonly List<RoomBase> _rooms = new List<RoomBase>();
		/// <summary>
		/// Preview rooms that can share ids with real rooms. They are still added to LocationGraph
		/// when in bounds, so position lookups can return a fake.
		/// </summary>
		private readonly List<RoomBase> _fakeRooms = new List<RoomBase>();
		/// <summary>
		/// Graphic loaders whose loading has not yet finished.
		/// </summary>
		private readonly List<RoomGraphicLoader> _loadedRooms = new List<RoomGraphicLoader>();

		public event Action OnRoomsLoadingComplete;
		public event Action<RoomBase> OnRoomConstructionComplete;
		/// <summary>
		/// Position index behind GetInPosition. Rooms parked by ExtractRoom or created out of
		/// bounds are absent from it.
		/// </summary>
		public readonly LocationGraph LocationGraph = new LocationGraph();

		/// <summary>
		/// Needs Main.Instance.Session to exist; each subscription here is paired with an
		/// unsubscription in OnDestroy.
		/// </summary>
		public RoomsManager() {
			Main.Instance.Session.Features._onFeatureChanged += OnLocationFeatureChanged;
			Main.Instance.Session.Features._onBeforeFeatureChange += OnBeforeLocationFeatureChange;
			Main.Instance.Session.Features._onFeatureLoaded += OnFeatureLoaded;
		}

		public IEnumerator<RoomBase> GetEnumerator() {
			return _rooms.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Result of a stack search: root is the leftmost room, which survives and takes roomProto
		/// (the prototype with the combined stack size); rooms are the others, which TryStack
		/// destroys.
		/// </summary>
		public struct PossibleStackInfo {
			public RoomBase root;
			public List<RoomBase> rooms;
			public Room roomProto;
		}

		/// <summary>
		/// Returns null unless a prototype exists one size larger, the room at this spot is not
		/// under construction, and at least one neighbour can join. Example: size-1 room with a
		/// size-1 same-grade neighbour on each side, where data holds size 2 but not 3. The left
		/// walk reaches size 2 and inserts the left room first, the right walk fails at 3, so root
		/// is the left room, rooms holds only the probed room, and roomProto has size 2.
		/// </summary>
		public PossibleStackInfo? GetPossibleStackInfo(RoomBase roomToStack) {
			var selectedRoomProto = roomToStack.Room;
			if (
				!DataHelper.HasRoom(selectedRoomProto.Id, selectedRoomProto.Grade, selectedRoomProto.StackSize + 1)
			) {
				return null;	
			}
			
			// A point just inside the lower-left corner, so the lookup hits the room covering this
			// spot rather than a border.
			var possiblePosition = roomToStack.transform.position + new Vector3(0.1f, 0.2f);
			var stackRoom = GetInPosition(possiblePosition);
			if (stackRoom == null) {
				return null;
			}
			var isFakeRoom = _fakeRooms.Contains(stackRoom);
			var addiotionalRoom = GetRoomById(stackRoom.Id);
			// When the room found here is a fake, the real room with the same id is also checked,
			// so a preview of a room under construction cannot stack.
			if (stackRoom.IsUnderConstruction() || (isFakeRoom && addiotionalRoom != null && addiotionalRoom.IsUnderConstruction())) {
				return null;
			}
			var result = new List<RoomBase> {stackRoom};
			var stackSize = selectedRoomProto.StackSize;

			// Go to the left
			stackSize = ProcessNeighboursToFindPossibleRoomToStack(possiblePosition - new Vector3(0.2f, 0), true, stackSize, selectedRoomProto, result);
			// Go to the right
			stackSize = ProcessNeighboursToFindPossibleRoomToStack(possiblePosition + new Vector3(stackRoom.GetWidthInMeters() + 0.2f, 0), false, stackSize, selectedRoomProto, result);

			// Only one room was found, so there is nothing to merge.
			if (result.Count <= 1) {
				return null;
			}
			// Left neighbours are inserted at index 0, so the first entry is the leftmost room and
			// becomes the root.
			var root = result[0];
			result.RemoveAt(0);
			
			var roomsStack = new PossibleStackInfo {
				roomProto = GetRoomWithSize(selectedRoomProto, stackSize),
				root = root,
				rooms = result
			};
			return roomsStack;
		}

		/// <summary>
		/// Walks from startPosition in one direction and adds each matching room to result while a
		/// prototype exists for the running size and the rooms touch exactly. It returns the
		/// running stack size, or 0 when result is empty.
		/// </summary>
		private int ProcessNeighboursToFindPossibleRoomToStack(Vector3 startPosition, bool toTheLeft, int currentStackSize,
															   Room roomProto, List<RoomBase> result) {
			var position = startPosition;
			if (result.Count == 0) {
				return 0;
			}
			// The edge room on the side being walked; every new room must touch it.
			var lastStackedRoom = toTheLeft ? result[0] : result[result.Count - 1];
			var lastRoomPosition = lastStackedRoom.transform.position;
			var lastRoomPositionVec2 = (Vector2)lastRoomPosition;
			RoomBase nextRoom;
			// GetRoomForStackInPosition already rejects empty spots, rooms under construction and
			// rooms with another id or grade.
			while ((nextRoom = GetRoomForStackInPosition(position, roomProto)) != null) {
				var nextRoomStackSize = currentStackSize + nextRoom.Room.StackSize;
				// Stops before a room whose added size has no prototype, so the stack never
				// outgrows the data.
				if (!DataHelper.HasRoom(roomProto.Id, roomProto.Grade, nextRoomStackSize)) {
					break;
				}
				if (toTheLeft) {
					var widthStep = new Vector3(nextRoom.GetWidthInMeters(), 0);
					var addedRoomRightCorner = nextRoom.transform.position + widthStep;
					var addedRoomRightCornerVec2 = (Vector2)addedRoomRightCorner;
					// Adjacency test in 2D, ignoring z: the candidate's right edge must sit
					// exactly on the current left edge.
					if (lastRoomPositionVec2 != addedRoomRightCornerVec2)
					{
					    break;	
					}
					result.Insert(0, nextRoom);
					// Moves the probe by the new room's width so the next lookup lands in the room
					// further left. The left edge tracker moves to the new room's position.
					position -= widthStep;
					lastRoomPositionVec2 -= new Vector2(widthStep.x, widthStep.y);
				} else {
					var xStep = new Vector3(lastStackedRoom.GetWidthInMeters(), 0);
					var leftCorner = nextRoom.transform.position - xStep;
					var leftCornerVec2 = (Vector2)leftCorner;
					// The candidate's position minus the current right-end room's width must equal
					// that room's position, meaning it starts right where the right-end room ends.
					if (lastRoomPositionVec2 != leftCornerVec2) {
						break;
					}
					result.Add(nextRoom);
					position += new Vector3(nextRoom.GetWidthInMeters(), 0);
					lastRoomPositionVec2 += new Vector2(xStep.x, xStep.y);
					// The new right-end room becomes the reference for the next adjacency test and
					// width step.
					lastStackedRoom = nextRoom;
				}
				currentStackSize = nextRoomStackSize;
			}
			return currentStackSize;
		}

		/// <summary>
		/// Applies a stack found by GetPossibleStackInfo; a null input returns null. Listeners and
		/// the location state are told before the absorbed rooms are destroyed, so they can still
		/// read them.
		/// </summary>
		public RoomBase TryStack(PossibleStackInfo? stackInfo) {
			if (!stackInfo.HasValue) {
				return null;
			}
			var roomProto = stackInfo.Value.roomProto;
			var root = stackInfo.Value.root;
			var stackRoomsAfterPurchase = stackInfo.Value.rooms;

			if (!Game.Instance.Location.Editor.IsActive) {
				// In the x offset, StackSize times CellSize times 2 over 2 is half the width in
				// meters, because each cell is 2 meters. For example, size 2 with 3 cells each
				// gives 6 into a 12-meter room. No smoke is shown in the editor.
				SFXUtils.AddSmoke(root.transform.position + new Vector3(roomProto.StackSize * roomProto.CellSize * 2 / 2, 2, -0.1f), roomProto.StackSize);
			}

			// Reinitialises the root with the larger prototype and reloads its graphics before any
			// listener runs.
			SetNewRoomProto(root, roomProto);

			// Random events are merged only when the root or an absorbed room carries an event
			// controller.
			if (
				stackRoomsAfterPurchase.Find(room => room.GetComponent<RoomEventController>() != null) != null
				|| root.GetComponent<RoomEventController>() != null
			) {
				Game.Instance.Location.RandomEventsManager.StackRooms(stackRoomsAfterPurchase, root);
			}

			IRoomStackListener[] stackListeners = root.gameObject.GetComponents<IRoomStackListener>();

			foreach (IRoomStackListener stackListener in stackListeners) {
				stackListener.OnStack(stackRoomsAfterPurchase);
			}

			Game.Instance.Location.GetState().OnStacked(stackRoomsAfterPurchase, root);

			foreach (var stackRoomAfterPurchase in stackRoomsAfterPurchase) {
				stackRoomAfterPurchase.DispatchRefresh();
				// Absorbed rooms clear their workers and are fully destroyed, which also teleports
				// out any unit standing in them.
				DestroyRoom(stackRoomAfterPurchase, WorkersContainer.DestroyActionClear);
			}
			
			
			return root;
		}
		
		/// <summary>
		/// Returns the room at a position only if it can join a stack of roomProto, and otherwise
		/// null. A fake whose real counterpart is under construction is rejected like a room that
		/// is under construction itself.
		/// </summary>
		private RoomBase GetRoomForStackInPosition(Vector3 position, Room roomProto) {
			var roomInPosition = GetInPosition(position);
			var isFakeRoom = _fakeRooms.Contains(roomInPosition);
			var addtionalRoom = roomInPosition != null ? GetRoomById(roomInPosition.Id) : null;
			
			if (
				roomInPosition == null 
			    || roomInPosition.IsUnderConstruction() 
			    || (isFakeRoom && addtionalRoom != null && addtionalRoom.IsUnderConstruction())
			    // Strictly restrict room stacking by count of same room (prevent stacking grades)
			    || roomInPosition.Room.Id != roomProto.Id || roomInPosition.Room.Grade != roomProto.Grade
			) {
				return null;
			}
			return roomInPosition;
		}
		
		/// <summary>
		/// Takes a room out of the graph and parks it far off the map at (-1000, -1000) but keeps
		/// it in its list; InsertRoom puts it back. RemoveRoom and RemoveFake use this before
		/// destroying.
		/// </summary>
		public void ExtractRoom(RoomBase room) {
			if (LocationGraph.ContainsRoom(room)) {
				LocationGraph.RemoveRoom(room);
			}
			Game.Instance.GetLocationView().SetDirty();
			room.transform.position = new Vector3(-1000, -1000);
			room.GetFurniture().UpdateFurniture();
		}

		/// <summary>
		/// Adds the room to the graph at the new position without checking for overlap. Workers
		/// drop their old paths and restart their current movement type from the new spot.
		/// </summary>
		public void InsertRoom(RoomBase room, Vector3 position) {
			room.transform.position = position;
			LocationGraph.AddRoom(room);
			if (room.GetWorkers() != null) {
				room.GetWorkers().TryClearPaths();
				foreach (Unit worker in room.GetWorkers()) {
					var type = worker.GetMovement().GetMovementType();
					worker.GetMovement().Move(type, true);
					worker.SkeletonAnimation.SetNormalScale();
				}
			}
			Game.Instance.GetLocationView().SetDirty();
			
		}

		/// <summary>
		/// Logs and does nothing if the room is not in the graph. It removes and re-adds the room
		/// so the graph indexes the new position.
		/// </summary>
		public void MoveRoom(RoomBase room, Vector3 position) {
			if (!LocationGraph.ContainsRoom(room)) {
				Logger.Error("Can't move room: not found in location graph");
				return;
			}
			LocationGraph.RemoveRoom(room);
			room.transform.position = position;
			LocationGraph.AddRoom(room);
			Game.Instance.GetLocationView().SetDirty();
		}

		/// <summary>
		/// Builds a room from a server entry. Grid coordinates are converted to world coordinates,
		/// and the prototype is chosen by id, grade and size. Unknown prototypes are logged and
		/// skipped before _maxRoomId is raised. Rooms loaded with a build state reserve an
		/// activity, which CompleteConstruction releases later.
		/// </summary>
		public void AddRoomFromEntry(RoomEntry roomEntry) {
			var position = new Vector3(LocationUtils.GetPhysicalX(roomEntry.X), LocationUtils.GetPhysicalY(roomEntry.Y));
			var roomProto = DataHelper.GetRoom(roomEntry.RoomId, roomEntry.Grade, roomEntry.Size);
			if (roomProto == null) {
				Logger.Error("Cannot find room " + roomEntry.RoomId);
				return;
			}
			_maxRoomId = Math.Max(_maxRoomId, roomEntry.Id);

			var room = CreateNewRoom(roomProto, position, roomEntry.Id);
			
			RoomFactory.LoadDynamicComponents(room, roomEntry);
			var buildState = room.GetBuildState();
			if (buildState != null) {
				Game.Instance.Location.ActivityManager.ReserveActivity(ActivityEntity.Create(room.gameObject, ActivityEntity.Type.ROOM));
			}
		}

		/// <summary>
		/// Unlike DestroyRoom, this skips worker handling, unit teleporting and the room recount.
		/// </summary>
		public void RemoveRoom(RoomBase room) {
			_rooms.Remove(room);
			ExtractRoom(room);
			Object.Destroy(room.gameObject);
		}

		public void RemoveRoomById(int id) {
			RemoveRoom(GetRoomById(id));
		}

		/// <summary>
		/// Gives the room a fresh id and stamps its creation time before the build starts. The
		/// camera then moves to the room, zoomed to its width plus two cells.
		/// </summary>
		public RoomBase PurchaseNewRoom(Room roomProto, Vector3 position, RoomGoodEntity shopGood) {
			var newRoom = CreateNewRoom(roomProto, position, NextRoomId());
			newRoom.GetState().CreationTime = GameTime.ServerTime;

			StartBuild(newRoom, roomProto, shopGood, RoomEntry.Types.BuildType.CONSTRUCT);

			Game.Instance.CameraNavigator.TweenTo(newRoom.GetCenter(), newRoom.GetWidthInCells() + 2);
			return newRoom;
		}

		/// <summary>
		/// Creates a room without starting a build or sending any request.
		/// </summary>
		public void AddOfflineRoom(Room roomProto, Vector3 position) {
			CreateNewRoom(roomProto, position, NextRoomId());
		}
		
		/// <summary>
		/// Every real room is created here: base object, list entry, throne grade update, then the
		/// components from RoomFactory and a stats refresh.
		/// </summary>
		public RoomBase CreateNewRoom(Room roomProto, Vector3 position, int id) {
			var newRoom = CreateNewBaseRoom(roomProto, position, id, false);
			_rooms.Add(newRoom);
			TryUpdateThroneRoomGrade(newRoom);
			RoomFactory.CreateComponents(newRoom.gameObject, roomProto);
			UpdateUi();

			return newRoom;
		}

		/// <summary>
		/// Only throne rooms change the stored grade, and the session owner is updated only in our
		/// normal location.
		/// </summary>
		private void TryUpdateThroneRoomGrade(RoomBase roomComponent) {
			if (roomComponent.Room.Type == Room.Types.Type.THRONE) {
				_throneRoomGrade = roomComponent.Room.Grade;
				if (Game.IsOurNormalLocation()) {
					Main.Instance.Session.Owner.SetThroneRoomGrade(_throneRoomGrade);
				}
			}
		}
		
		/// <summary>
		/// Builds the game object and graphic loader for a real or fake room. z is forced to 0. For
		/// prefab "x" and id 5, a fake is named "room_x_fake(id_5)".
		/// </summary>
		private RoomBase CreateNewBaseRoom(Room roomProto, Vector3 position, int id, bool fake) {
			var newGameObject = new GameObject();
			var prefabName = GraphicUtils.GetRoomGraphicsName(roomProto);
			var graphicLoader = newGameObject.AddComponent<RoomGraphicLoader>();
			graphicLoader.Init(prefabName, roomProto.StackSize * roomProto.CellSize);
			graphicLoader.loadedEvent += RoomLoadedEventHandler;
			// Every created room, real or fake, counts as pending until its graphics load or fail to.
			// OnRoomsLoadingComplete fires each time the pending count drops back to zero.
			_loadedRooms.Add(graphicLoader);
			position.z = 0;
			newGameObject.transform.position = position;
			var newRoom = newGameObject.AddComponent<RoomBase>();
			newRoom.Init(roomProto, id);
			newGameObject.name = $"room_{(fake ? roomProto.PrefabName + "_fake" : roomProto.PrefabName)}(id_{id})";
			
			Game.Instance.GetLocationView().SetDirty();
			// Until a throne grade is known, any room is added to the graph; after that, only
			// rooms inside the location bounds are.
			if (GetThroneRoomGrade() == 0 || LocationUtils.InLocationBounds(newRoom)) {
				LocationGraph.AddRoom(newRoom);
			}
			
			return newRoom;
		}

		/// <summary>
		/// Runs once per loader, unsubscribing itself, whether its graphics loaded or failed.
		/// </summary>
		private void RoomLoadedEventHandler(RoomGraphicLoader graphicLoader) {
			graphicLoader.loadedEvent -= RoomLoadedEventHandler;
			_loadedRooms.Remove(graphicLoader);
			if (_loadedRooms.Count == 0) {
				OnRoomsLoadingComplete?.Invoke();
			}
		}

		/// <summary>
		/// An id of 0 or less takes a new real id, which advances _maxRoomId. The fake gets a new
		/// RoomState that copies whether the real room with that id is under construction; the
		/// Unity object check treats a missing room as false.
		/// </summary>
		public RoomBase CreateFakeRoom(Room roomProto, Vector3 position, int newId) {
			if (newId <= 0) {
				newId = NextRoomId();
			}

			var roomById = GetRoomById(newId);
			var isConst = roomById && roomById.IsUnderConstruction();
			var room = CreateNewBaseRoom(roomProto, position, newId, true);
			_fakeRooms.Add(room);
			room.gameObject.AddComponent<RoomState>();
			room.GetState().OriginalIsUnderConstruction = isConst;
			return room;
		}

		/// <summary>
		/// Makes a preview of an existing room with the same prototype and id, copying its
		/// RoomState. The name is saved before the copy and reapplied afterwards, so the object
		/// keeps its fake name.
		/// </summary>
		public RoomBase CreateFakeRoom(RoomBase original, Vector3 position) {
			var room = CreateNewBaseRoom(original.Room, position, original.Id, true);
			_fakeRooms.Add(room);
			var roomName = room.name;
			ComponentUtils.CopyComponent(original.GetComponent<RoomState>(), room.gameObject);
			room.GetState().OriginalIsUnderConstruction = original.IsUnderConstruction();
			room.name = roomName;
			return room;
		}

		/// <summary>
		/// Only builds with a positive time get a BuildStateHolder and reserve an activity. A
		/// zero-time build completes at once, before the server request is sent, and the request
		/// and start sound follow in both cases.
		/// </summary>
		public void StartBuild(RoomBase room, Room roomProto, RoomGoodEntity shopGood, RoomEntry.Types.BuildType type) {

			if (roomProto.BuildTime > 0) {
				var buildState = room.gameObject.AddComponent<BuildStateHolder>();
				buildState.InitWithRoomProto(roomProto);
				buildState.Init(type);
				Game.Instance.Location.ActivityManager.ReserveActivity(ActivityEntity.Create(buildState.gameObject, ActivityEntity.Type.ROOM));
			}
			IConstructionListener[] constructionListeners = room.gameObject.GetComponents<IConstructionListener>();

			foreach (IConstructionListener constructionListener in constructionListeners) {
				constructionListener.OnConstructionStarted();
			}

			if (roomProto.BuildTime == 0) {
				CompleteConstruction(room, type);
			}

			SendBuildRequest(room, shopGood, type);
			Main.Instance.Audio.PlaySound(SoundIds.UI_StartBuilding);
		}

		/// <summary>
		/// CONSTRUCT sends a purchase with the shop good, UPGRADE sends an upgrade for the room,
		/// and any other type is only logged.
		/// </summary>
		private static void SendBuildRequest(RoomBase room, IShopGoodEntity shopGood, RoomEntry.Types.BuildType type) {
			switch (type) {
				case RoomEntry.Types.BuildType.CONSTRUCT:
					BuyRoomCommand.Send(shopGood, room);
					break;
				case RoomEntry.Types.BuildType.UPGRADE:
					UpgradeRoomCommand.Send(room);
					break;
				default:
					Logger.Error("Unknown BuildType " + type);
					break;
			}
		}

		private int NextRoomId() {
			_maxRoomId++;
			return _maxRoomId;
		}

		/// <summary>
		/// The workers action runs while the container still exists. Units are checked with
		/// GetInPosition, probing 0.1 above their feet, so this must happen before the room leaves
		/// the graph. The graph entry, list entry, recount, view and UI then follow, and the object
		/// is destroyed last.
		/// </summary>
		public void DestroyRoom(RoomBase room, Action<WorkersContainer> workersAction) {
			if (workersAction != null && room.GetWorkers() != null) {
				workersAction.Invoke(room.GetWorkers());
			}
			foreach (Unit unit in Game.Instance.Location.Units) {
				if (GetInPosition(unit.transform.position + new Vector3(0, 0.1f)) == room) {
					TeleportUnitFromDestroyedRoom(unit, room);
				}
			}
			if (LocationGraph.ContainsRoom(room)) {
				LocationGraph.RemoveRoom(room);
			}
			_rooms.Remove(room);
			Game.Instance.Location.RecountRooms();
			Game.Instance.GetLocationView().SetDirty();
			UpdateUi();
			Object.Destroy(room.gameObject);
		}

		public RoomBase GetInScreenPosition(Vector2 screenPosition) {
			var roomCoordinate = Game.Instance.ScreenToRoomCoordinate(screenPosition);
			return GetInPosition(roomCoordinate);
		}

		/// <summary>
		/// Sees only rooms in the graph: extracted rooms are never returned, while fakes in the
		/// graph can be.
		/// </summary>
		public RoomBase GetInPosition(Vector3 position) {
			RoomBase room = LocationGraph.GetRoom(position);
			return room;
		}
		
		/// <summary>
		/// Picks the other real room whose point at mid-width and 2 above its floor is closest to
		/// the unit by squared distance. The first candidate is taken without comparison. The unit
		/// is placed at a random x within that room, on its floor, with a random unit z.
		/// </summary>
		public void TeleportUnitFromDestroyedRoom(Unit worker, RoomBase destroyedRoom) {
			if (_rooms.Count <= 1) {
				Logger.Error("TeleportUnitToNearestRoom no rooms left");
			}

			RoomBase nearestRoom = null;

			foreach (RoomBase room in _rooms) {
				if (room == destroyedRoom) {
					continue;
				}
				if (nearestRoom == null) {
					nearestRoom = room;
					continue;
				}

				var roomCenter = new Vector3(room.transform.position.x + room.GetWidthInMeters() / 2, room.transform.position.y + 2, room.transform.position.z);
				var nearestRoomCenter = new Vector3(nearestRoom.transform.position.x + nearestRoom.GetWidthInMeters() / 2, nearestRoom.transform.position.y + 2, room.transform.position.z);

				if ((roomCenter - worker.transform.position).sqrMagnitude < (nearestRoomCenter - worker.transform.position).sqrMagnitude) {
					nearestRoom = room;
				}
			}

			worker.transform.position = new Vector3(nearestRoom.transform.position.x + Random.value * nearestRoom.GetWidthInMeters(),
													nearestRoom.transform.position.y, UnitsManager.GetRandomUnitZ());
			
			
			
			UpdateUi();
		}
	
		/// <summary>
		/// Linear search over real rooms only; returns the first match or null.
		/// </summary>
		public RoomBase GetRoomById(int id) {
			foreach (RoomBase roomBase in _rooms) {
				if (roomBase.Id == id) {
					return roomBase;
				}
			}
			return null;
		}

		public RoomBase GetFakeRoomById(int id) {
			return _fakeRooms.FirstOrDefault(item => item.Id == id);
		}

		/// <summary>
		/// Collects component T from each real room that has one, skipping rooms without it.
		/// </summary>
		public List<T> GetRoomComponents<T>() where T : MonoBehaviour {
			var components = new List<T>();
			foreach (var room in _rooms) {
				var component = room.GetComponent<T>();
				if (component != null) {
					components.Add(component);
				}
			}
			return components;
		}

		/// <summary>
		/// After this reset the next generated id is 2.
		/// </summary>
		public void ResetRoomsId() {
			_maxRoomId = 1;
		}

		/// <summary>
		/// Returns null while the tutorial hides anchored UI, when no room is under the point, or
		/// when input on the room is blocked. Otherwise it returns the room's TRoomStateHolder
		/// component, which may itself be null.
		/// </summary>
		private TRoomStateHolder TrySelectRoom<TRoomStateHolder>(Vector2 screenPosition) where TRoomStateHolder : class, IRoomStateHolder {
			if (ScheduledTutorialEntity.IsHideAnchoredUiObjectsNeeded()) {
				return null;
			}
			var room = GetInScreenPosition(screenPosition);
			if (room == null) {
				return null;
			}
			if (!Game.Instance.TouchHandler.IsInputAllowed(room.gameObject)) {
				return null;
			}
			return room.GetComponent<TRoomStateHolder>();
		}

		public bool TryCollectTrophies(Vector2 screenPosition) {
			var trophyRoom = TrySelectRoom<TrophyRoom>(screenPosition);
			if (trophyRoom == null || !trophyRoom.CanCollectTrophies()) {
				return false;
			}

			trophyRoom.CollectTrophies();
			return true;
		}

		/// <summary>
		/// Opens the craft dialog only if it is not already shown, then collects; it returns true
		/// once collection was allowed.
		/// </summary>
		public bool TryCollectCraft(Vector2 screenPosition) {
			var craftRoom = TrySelectRoom<WorkshopRoomStateHolder>(screenPosition);
			if (craftRoom == null || !craftRoom.CanCollectCraft()) {
				return false;
			}
			if (!Main.Instance.GuiManager.HasDialog<CraftDialog>()) {
				var dialog = Main.Instance.GuiManager.ShowDialog<CraftDialog>();
				dialog.Init(craftRoom.BaseRoom);
				dialog.Refresh(craftRoom.GetActiveCraftElement(), true);
			}
			craftRoom.TryCollectCraft();
			return true;
		}
		
		/// <summary>
		/// This path only opens the gemstone dialog for the room; nothing is collected here.
		/// </summary>
		public bool TryCollectGemstonesCraftPiecesDiffuse(Vector2 screenPosition) {
			var gemstonesRoom = TrySelectRoom<GemstonesRoom>(screenPosition);
			if (gemstonesRoom == null || !gemstonesRoom.CanCollectDust()) {
				return false;
			}
			var dialog = Main.Instance.GuiManager.ShowDialog<GemstoneRoomDialog>();
			dialog.Init(gemstonesRoom.BaseRoom);
			return true;
		}

		/// <summary>
		/// The screen-position overload adds the tutorial check, then delegates.
		/// </summary>
		public bool TryCollectResources(Vector2 screenPosition) {
			if (ScheduledTutorialEntity.IsHideAnchoredUiObjectsNeeded()) {
				return false;
			}

			var selectedRoom = GetInScreenPosition(screenPosition);
			return TryCollectResources(selectedRoom);
		}

		/// <summary>
		/// Rooms being built or hosting a random event cannot be collected. Returns true only if
		/// the collector produced at least one resource, starting one flying icon per resource. The
		/// click sound plays only when the collector has one and silent is false.
		/// </summary>
		public bool TryCollectResources(RoomBase selectedRoom, bool silent = false) {
			if (selectedRoom == null) {
				return false;
			}

			if (!Game.Instance.TouchHandler.IsInputAllowed(selectedRoom.gameObject))
			{
				return false;
			}

			if (selectedRoom.GetBuildState() != null || selectedRoom.GetComponent<RoomEventController>() != null) {
				return false;
			}

			var collector = selectedRoom.GetComponent<IResourceCollector>();
			if (collector == null || !collector.IsReadyToCollect()) {
				return false;
			}

			if (collector.HasCollectSound() && !silent) {
				Main.Instance.Audio.PlaySound(SoundIds.Click);
			} 

			var collected = collector.Collect(silent);

			foreach(var pair in collected) {
				CollectedResourcesFlight.Start(selectedRoom.gameObject, pair.Key, pair.Value);
			}

			UpdateUi();

			return !collected.IsEmpty();
		}

		/// <summary>
		/// Candidate spots for a new room of roomProto, checked against real rooms or, with
		/// forFake, against fakes. The origin is offered if free, and each room offers a spot just
		/// left of it (the new room's width away) and one at its right edge. Example: width 6 with
		/// a room at x=10 of width 6 gives x=4 and x=16.
		/// </summary>
		public List<Vector3> GetPositionsForNewRoom(Room roomProto, bool forFake = false) {
			var positions = new List<Vector3>();
			var initialPosition = new Vector3(0, 0);
			var list = (forFake ? _fakeRooms : _rooms);

			if(LocationGraph.GetRoom(initialPosition) == null) {
				if(CheckAvailablePosition(initialPosition, roomProto, list)) {
					positions.Add(initialPosition);
				}
			}

			foreach(var room in list) {
				var pos = room.transform.position;
				
				if (roomProto.AllowVerticalPlacementOnSameType && room.Room.Id == roomProto.Id)
				{
					// For types allowed to stack vertically on their own type, positions 4 units
					// below and above are offered too.
					var aboveRoomPos = new Vector3(pos.x, pos.y - 4);
					if (CheckAvailablePosition(aboveRoomPos, roomProto, list))
					{
						positions.Add(aboveRoomPos);
					}
					
					var upperRoomPos = new Vector3(pos.x, pos.y + 4);
					if (CheckAvailablePosition(upperRoomPos, roomProto, list))
					{
						positions.Add(upperRoomPos);
					}
				}
				
				var roomPosLeft = new Vector3(pos.x - roomProto.CellSize * roomProto.StackSize * 2, pos.y);
				if(CheckAvailablePosition(roomPosLeft, roomProto, list)) {
					positions.Add(roomPosLeft);
				}
				var roomPosRight = new Vector3(pos.x + room.GetWidthInMeters(), pos.y);
				if(CheckAvailablePosition(roomPosRight, roomProto, list)) {
					positions.Add(roomPosRight);
				}
			}

			// Drops later entries within about 0.3 units of an earlier one; j is decremented so
			// the shifted entry is not skipped.
			for(var i = 0; i < positions.Count; i++) {
				for(var j = i + 1; j < positions.Count; j++) {
					if((positions[i] - positions[j]).sqrMagnitude < 0.1) {
						positions.RemoveAt(j);
						j--;
					}
				}
			}
			// Groups the candidates by exact y so overlap is resolved within each row.
			var positionsSorted = new Dictionary<float, List<Vector3>>();
			foreach (var pos in positions) {
				List<Vector3> positionsList = null;
				if (!positionsSorted.ContainsKey(pos.y)) {
					positionsList = new List<Vector3>();
					positionsSorted[pos.y] = positionsList;
				}
				else {
					positionsList = positionsSorted[pos.y];
				}
				positionsList.Add(pos);
			}
			foreach (List<Vector3> posList in positionsSorted.Values) {
				posList.Sort((pos1, pos2) => (int)(pos1.x - pos2.x) );
				// After sorting by x, a spot that starts before the current one plus the new
				// room's width is dropped. With width 6, spots at 4 and 8 keep only 4.
				for (var i = 0; i < posList.Count - 1; i++) {
					var currPos = posList[i];
					if (posList[i+1].x < currPos.x + roomProto.CellSize * roomProto.StackSize * 2) {
						posList.RemoveAt(i+1);
					}
				}

			}
			positions = new List<Vector3>();
			foreach (var posList in positionsSorted.Values) {
				positions.AddRange(posList);
			}
			
			return positions;
		}

		/// <summary>
		/// A spot is free if the room's cell span is inside the location bounds. Each cell centre,
		/// at 2*(i+0.5) across and 2 up, must also miss every room in the list and every obstacle.
		/// A 2-cell room at x=0 probes x=1 and x=3.
		/// </summary>
		private bool CheckAvailablePosition(Vector3 position, Room roomProto, IList<RoomBase> list) {
		    var iPosition = new IntPoint(LocationUtils.GetLogicalX(position.x), LocationUtils.GetLogicalY(position.y));
		    if (
		        !LocationUtils.InLocationBounds(new IntQuad(iPosition, new IntPoint(roomProto.CellSize * roomProto.StackSize, 1)))
		    ) {
		        return false;
		    }
			for(var i = 0; i < roomProto.CellSize * roomProto.StackSize; i++) {
				var newPosition = position + new Vector3(2 * (i + 0.5f), 2, 0);
				foreach(var room in list) {
					if(room.ContainsPoint(newPosition)) {
						return false;
					}
				}
				
				foreach (var obstacleItem in Game.Instance.Location.Obstacles.GetAllObstacles()) {
				    if (obstacleItem.ContainsPoint(newPosition)) {
				        return false;
                    }
                }
			}	
			return true;
		}
		
		private static void UpdateUi() {
			Game.Instance.TryToUpdateStatsOnMainScreen();
		}

		/// <summary>
		/// Finishes a build or upgrade. An instant finish skips releasing the activity and calls
		/// OnInstantUpgrade instead of OnConstructionComplete. An upgrade swaps in the next grade
		/// first; experience is then granted and a merge with neighbours is tried. The return value
		/// is always the passed room, while the event and view get the stack root when a merge
		/// happened.
		/// </summary>
		public RoomBase CompleteConstruction(RoomBase room, RoomEntry.Types.BuildType type, bool instant = false) {
			if (!instant) {
				Game.Instance.Location.ActivityManager.ReleaseActivity(ActivityEntity.Create(room.gameObject, ActivityEntity.Type.ROOM));
			}
			if (type == RoomEntry.Types.BuildType.UPGRADE) {				
				SetNewRoomProto(room, RoomGradeHelper.GetNextGrade(room));
			}
			TryUpdateThroneRoomGrade(room);
			if (instant) {
				foreach (var constructionListener in room.gameObject.GetComponents<IConstructionListener>()) {
					constructionListener.OnInstantUpgrade();
				}
			} else {
				foreach (var constructionListener in room.gameObject.GetComponents<IConstructionListener>()) {
					constructionListener.OnConstructionComplete();
				}
			}
			Game.Instance.Location.LevelManager.AddExperience(room.Room.ConstructedExperience);

			var stackInfo = GetPossibleStackInfo(room);
			var stackedRoom = TryStack(stackInfo);

			// Without a merge the room gets smoke and its workers are resent; with one, TryStack
			// already made smoke at the root.
			if (stackedRoom == null) {
				var pos = room.GetCenter();
				pos.z = -0.1f;
				if (!Game.Instance.Location.Editor.IsActive) {
					SFXUtils.AddSmoke(pos, room.Room.StackSize);
				}
				
				var workerContainer = room.GetWorkers();
				workerContainer?.ResendWorkersToWorkplaces();
			}

			else {
				stackedRoom.DispatchRefresh();
			}
			OnRoomConstructionComplete?.Invoke(stackedRoom != null ? stackedRoom : room);
			Game.Instance.GetLocationView().OnRoomConstructionComplete(stackedRoom != null ? stackedRoom : room);
			Game.Instance.Location.RecountRooms();
			IncreaseHappiness(type);
			var center = (Vector2)Camera.main.WorldToScreenPoint(room.GetCenter());
			Game.Instance.TryToPlayResourceCollectEffect(null, center, 10);
			UpdateUi();

			room.DispatchRefresh();
			// The flag is true only when the merge root is another room, meaning this room was
			// absorbed into a neighbour on its left.
			Game.Instance.Location.GetState().OnConstructionComplete(room, type, stackedRoom != null && stackedRoom != room);
			
			return room;
		}

		/// <summary>
		/// Construction and upgrade each raise happiness with their own event type; other types are
		/// logged.
		/// </summary>
		private static void IncreaseHappiness(RoomEntry.Types.BuildType type) {
			switch(type) {
				case RoomEntry.Types.BuildType.CONSTRUCT:
					Game.Instance.Location.Happiness.Increase(IncreaseEventType.ROOM_CONSTRUCT_COMPLETE);
					return;
				case RoomEntry.Types.BuildType.UPGRADE:
					Game.Instance.Location.Happiness.Increase(IncreaseEventType.ROOM_UPGRADE_COMPLETE);
					return;
			}
			Logger.Error("Unreachable state for Build type!");
		}

		/// <summary>
		/// Looks up the same id and grade at another stack size, logging and returning null if
		/// absent.
		/// </summary>
		public Room GetRoomWithSize(Room currentRoomProto, int newSize) {
			var newRoomProto = DataHelper.GetRoom(currentRoomProto.Id, currentRoomProto.Grade, newSize);
			if (newRoomProto == null) {
				Logger.Error("no new room found");
			}
			return newRoomProto;
		}

		/// <summary>
		/// Does nothing if id, size and grade all match. Otherwise it reinitialises the room with
		/// its existing id, passes the prototype to every state holder and reloads graphics at the
		/// new width in cells.
		/// </summary>
		private static void SetNewRoomProto(RoomBase room, Room roomProto) {

			if (room.Room.Id == roomProto.Id && room.Room.StackSize == roomProto.StackSize && room.Room.Grade == roomProto.Grade) {
				return;
			}

			room.Init(roomProto, room.Id);

			foreach (var roomStateHolder in room.GetComponents<IRoomStateHolder>())
			{
				roomStateHolder.InitWithRoomProto(roomProto);
			}

			room.GetComponent<RoomGraphicLoader>().ReloadRoom(GraphicUtils.GetRoomGraphicsName(roomProto), roomProto.CellSize * roomProto.StackSize);
		}

		/// <summary>
		/// Elevators are excluded, and null is returned if no other room exists.
		/// </summary>
		public RoomBase GetRandomRoom() {
			var roomsFilter = _rooms.FindAll(room => room.Room.Type != Room.Types.Type.ELEVATOR);
			return roomsFilter.Count == 0 ? null : roomsFilter[Random.Range(0, roomsFilter.Count)];
		}

		public RoomBase GetRoomWithWorker(int workerId) {
			return _rooms.Find(room => {
									   var containerRoom = room.GetWorkers();
									   return containerRoom != null && containerRoom.Contains(workerId);
								   });
		}

		public RoomBase GetRoomByType(Room.Types.Type type) {
			return _rooms.Find(room => room.Room.Type == type);
		}

		public int GetThroneRoomGrade() {
			return _throneRoomGrade;
		}

		public RoomBase GetThroneRoom() {
			return GetRoomByType(Room.Types.Type.THRONE);
		}

		/// <summary>
		/// Sums stack units, so one stacked room of size 3 counts as 3.
		/// </summary>
		public int GetCommonRoomSize(int roomId) {
			var sizeSum = 0;
			foreach (var room in _rooms) {
				if (room.Room.Id == roomId) {
					sizeSum += room.Room.StackSize;
				}
			}
			return sizeSum;
		}
		
		/// <summary>
		/// Probes 1 unit left of the room's left edge and 0.2 above its floor.
		/// </summary>
		public RoomBase GetRoomLeftOf(RoomBase room) {
			return GetInPosition(room.transform.position + new Vector3(-1, 0.2f));
		}

		public RoomBase GetRoomRightOf(RoomBase room) {
			return GetInPosition(room.transform.position + new Vector3(room.GetWidthInMeters() + 1, 0.2f));
		}
		
		/// <summary>
		/// Probes 6 above and 2 below the room's corner, 0.2 in from its left edge.
		/// </summary>
		public RoomBase GetRoomOverOf(RoomBase room) {
			return GetInPosition(room.transform.position + new Vector3(0.2f, 6));
		}

		public RoomBase GetRoomUnderOf(RoomBase room) {
			return GetInPosition(room.transform.position + new Vector3(0.2f, -2));
		}
		
		/// <summary>
		/// Adds hourly output from real rooms producing this resource, skipping those under
		/// construction.
		/// </summary>
		public int CalculateProductionInHour(ResourceType type) {
			var result = 0;
			foreach (var roomBase in _rooms) {
				var producer = roomBase.GetComponent<RoomResourceProducer>();
				if (producer == null || producer.GetProducibleResource() != type) {
					continue;
				}
				if (roomBase.IsUnderConstruction()) {
					continue;
				}
				result += producer.GetCurrentProductionInHour();
			}
			return result;
		}

		/// <summary>
		/// Logs and returns null if the room is not being built. The diamond price comes from the
		/// build time left.
		/// </summary>
		public static ResourcesCollection GetForceUpgradePrice(RoomBase room) {
			var buildState = room.GetBuildState();
			if (buildState == null) {
				Logger.Error("room is not under construction");
				return null;
			}
			var secondsLeft = buildState.BaseSecondsLeft();
			var diamondsToForce = MoneyUtils.GetDiamondsToForce(secondsLeft, ProcessTimeCost.Types.ProcessType.BUILD_PROCESS);
			return new ResourcesCollection {
				[ResourceType.DIAMOND] = diamondsToForce
			};
		}	

		/// <summary>
		/// Priced from the current grade's upgrade cost, the next grade's build time and the throne
		/// grade.
		/// </summary>
		public ResourcesCollection GetDiamondsToInstantGrade(RoomBase room) {
			return MoneyUtils.GetDiamondsToInstantUpgrade(ResourcesCollection.CreateFromData(room.Room.UpgradePrice),
														  RoomGradeHelper.GetNextGrade(room).BuildTime, GetThroneRoomGrade());
		}
		
		public RoomBase Find(Predicate<RoomBase> predicate) {
			return _rooms.Find(predicate);
		}

		public List<RoomBase> FindAll(Predicate<RoomBase> predicate) {
			return _rooms.FindAll(predicate);
		}

		/// <summary>
		/// Also true for rooms never added to the graph, such as ones created out of bounds.
		/// </summary>
		public bool IsRoomExtracted(RoomBase room) {
			return !(LocationGraph.ContainsRoom(room));
		}

		public int GetRoomCount(int roomArticleId) {
			int result = 0;
			foreach (RoomBase roomBase in _rooms) {
				if (roomBase.Room.Id == roomArticleId) {
					result += roomBase.Room.StackSize;
				}
			}
			return result;
		}

		/// <summary>
		/// Each RemoveFake call shrinks the list, so the loop ends when no fakes remain.
		/// </summary>
		public void ClearFakes() {
			while(_fakeRooms.Count > 0) {
				RemoveFake(_fakeRooms[0]);
			}
		}
		
		/// <summary>
		/// Returns the live list, not a copy.
		/// </summary>
		public List<RoomBase> GetFakeRooms() {
			return _fakeRooms;
		}
		
		/// <summary>
		/// Throws if the room is not a current fake.
		/// </summary>
		public void RemoveFake(RoomBase room) {
			if(_fakeRooms.Contains(room)) {
				_fakeRooms.Remove(room);
				ExtractRoom(room);
				Object.Destroy(room.gameObject);
			}
			else {
				throw new Exception("can't find fake room for remove!");
			}
		}

		/// <summary>
		/// The combined size is checked against the existing room's grade, not the grade of the
		/// room being bought.
		/// </summary>
		private bool CanStackRoomWithRoomInPosition(Room roomToBuy, Vector3 stackedRoomPosition) {
			var roomInPosition = GetInPosition(stackedRoomPosition);
			return roomInPosition != null && roomInPosition.Room.Id == roomToBuy.Id 
				   && DataHelper.HasRoom(roomToBuy.Id, roomInPosition.Room.Grade, roomToBuy.StackSize + roomInPosition.Room.StackSize);
		}

		/// <summary>
		/// Probes 0.2 past the right end of the room to buy and 0.2 before its left edge. A width-6
		/// room at x=10 probes x=16.2 and x=9.8.
		/// </summary>
		public bool CanStackRoomToBuyWithExistingRoom(Room roomToBuy, Vector3 availablePosition) {
			return CanStackRoomWithRoomInPosition(roomToBuy, availablePosition + new Vector3(roomToBuy.CellSize * roomToBuy.StackSize * 2 + 0.2f, 0))
				   || CanStackRoomWithRoomInPosition(roomToBuy, availablePosition - new Vector3(0.2f, 0));
		}

		/// <summary>
		/// Lists rooms of the same id whose combined size has a prototype and that have a free spot
		/// for roomProto at their width to the right or left.
		/// </summary>
		public List<RoomBase> GetRoomsStackAfterPurchase(Room roomProto, bool fakes = false) {
			IList<RoomBase> list = fakes ? _fakeRooms : _rooms;
			List<RoomBase> result = new List<RoomBase>();
			foreach (RoomBase roomBase in list) {
				if (roomBase.Room.Id != roomProto.Id) {
					continue;
				}

				if (!DataHelper.HasRoom(roomProto.Id, roomBase.Room.Grade, roomProto.StackSize + roomBase.Room.StackSize)) {
					continue;
				}
				var newPosRightDown = roomBase.transform.position + new Vector3(roomBase.GetWidthInMeters(), 0);
				var newPosLeftDown = roomBase.transform.position - new Vector3(roomBase.GetWidthInMeters(), 0);
				if (CheckAvailablePosition(newPosRightDown, roomProto, list) || CheckAvailablePosition(newPosLeftDown, roomProto, list)) {
					result.Add(roomBase);
				}
			}

			return result;
		}
		
		/// <summary>
		/// Sends the cancel request, reading the build type before cancelling locally. Half of each
		/// cancel price is refunded by integer division, so 15 gives 7. A cancelled construction
		/// removes the room, while a cancelled upgrade notifies listeners and tries to restack. The
		/// main state is reset in both cases.
		/// </summary>
		public void CancelGrade(RoomBase selectedRoom, Resources cancelPrice) {
			var data = new ProcessRoomRequest(selectedRoom.Id);
			var request = new ExtendedGameRequest<ProcessRoomRequest>(BaseRequest.Types.Type.CANCEL_BUILD_ROOM, ProcessRoomRequest.Cmd, data);
			ServerConnector.Instance.Send(request);
			var buildState = selectedRoom.GetBuildState();
			var isConst = buildState.GetBuildType() == RoomEntry.Types.BuildType.CONSTRUCT;
			buildState.Cancel();
			Game.Instance.Location.ActivityManager.ReleaseActivity(ActivityEntity.Create(selectedRoom.gameObject, ActivityEntity.Type.ROOM));
			var returnedResources = new ResourcesCollection();
			foreach(var res in cancelPrice.ValuesList) {
				returnedResources[res.Type] = res.Value / 2;
			}
			Game.Instance.Location.OurResources.DeltaResources(returnedResources);
			var anchor = selectedRoom.gameObject;
			// A cancelled construction removes the room, so the flying text is anchored to a new
			// standalone object copying the room's transform.
			if(isConst) {
				anchor = new GameObject("nihhhuhed");
				anchor.transform.position = selectedRoom.transform.position;
				anchor.transform.rotation = selectedRoom.transform.rotation;
				anchor.transform.localScale = selectedRoom.transform.localScale;
			}
			Main.Instance.StartCoroutine(ShowFlyingResources(returnedResources, anchor, selectedRoom.GetSizeInMeters(), isConst));
			if(isConst) {
				Game.Instance.Location.Rooms.RemoveRoom(selectedRoom);
			}
			else {
				var cancelListeners = selectedRoom.gameObject.GetComponents<IConstructionListener>();
				foreach (var constructionListener in cancelListeners) {
					constructionListener.CancelGrade();
				}
				var stackInfo = GetPossibleStackInfo(selectedRoom);
				TryStack(stackInfo);
			}
			Game.Instance.Location.SetState(MainStateDefault.Instance);
		}

		/// <summary>
		/// Shows one flying amount per resource, 0.2 seconds apart. The last flag is true only for
		/// the final entry, and only when constructing.
		/// </summary>
		private static IEnumerator ShowFlyingResources(ResourcesCollection returnedResources, GameObject anchor, Vector3 size, bool needRemove) {
			var i = 0;
			foreach(var pair in returnedResources) {
				i++;
				var stored = pair.Value;
				var message = StringUtils.FormatInt(stored);
				CollectedResourcesFlight.ShowFlyingTextOnRoom(anchor, size, message, ColorUtils.ResourceColors[pair.Key], needRemove && i == returnedResources.Count);
				yield return new WaitForSeconds(0.2f);
			}
			yield return null;
		}


		// Rooms with RoomStateListener components
		private void OnLocationFeatureChanged(LocationFeature.Types.FeatureType featureType) {
			// Only listeners whose listened types include this feature are called, and only on
			// real rooms.
			foreach (var room in _rooms) {
				var locationFeaturesStateListeners = room.gameObject.GetComponents<ILocationFeaturesStateListener>();
				foreach (var locationFeaturesStateListener in locationFeaturesStateListeners) {
					if(locationFeaturesStateListener.GetTypesToListen().IndexOf(featureType) >= 0) {
						locationFeaturesStateListener.OnFeatureChanged();
					}
				}
			}
		}

		/// <summary>
		/// Same filtering as the feature-changed handler, but called before the change.
		/// </summary>
		private void OnBeforeLocationFeatureChange(LocationFeature.Types.FeatureType featureType) {
			foreach (var room in _rooms) {
				var locationFeaturesStateListeners = room.gameObject.GetComponents<ILocationFeaturesStateListener>();
				foreach (var locationFeaturesStateListener in locationFeaturesStateListeners) {
					if(locationFeaturesStateListener.GetTypesToListen().IndexOf(featureType) >= 0) {
						locationFeaturesStateListener.OnBeforeFeatureChange();
					}
				}
			}
		}

		/// <summary>
		/// Same filtering, called once the feature has loaded.
		/// </summary>
		private void OnFeatureLoaded(LocationFeature.Types.FeatureType featureType) {
			foreach (var room in _rooms) {
				var locationFeaturesStateListeners = room.gameObject.GetComponents<ILocationFeaturesStateListener>();
				foreach (var locationFeaturesStateListener in locationFeaturesStateListeners) {
					if(locationFeaturesStateListener.GetTypesToListen().IndexOf(featureType) >= 0) {
						locationFeaturesStateListener.OnFeatureLoaded();
					}
				}
			}
		}

		/// <summary>
		/// The manager is a plain class, so this must be called explicitly to drop the three
		/// subscriptions made in the constructor.
		/// </summary>
		public void OnDestroy() {
			Main.Instance.Session.Features._onFeatureChanged -= OnLocationFeatureChanged;
			Main.Instance.Session.Features._onBeforeFeatureChange -= OnBeforeLocationFeatureChange;
			Main.Instance.Session.Features._onFeatureLoaded -= OnFeatureLoaded;
		}
	} 
}
