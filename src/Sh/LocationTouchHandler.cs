/*
 * Turns Unity pointer events into location press, drag, click and camera pan/zoom calls, tracking
 * up to two simultaneous touches in two DragInfo slots. A press claims a free slot only when
 * dragging is allowed; OnDrag then sends one-finger motion to StartDrag/ContinueDrag plus panning,
 * and two-finger motion to zoom plus ContinueDrag. Release ends the drag, frees the slot and tells
 * the camera navigator the move is done. Tutorial state, the allowed-object list and the allowDrag
 * flag together gate clicks, drags and camera movement.
 */
using System.Collections.Generic;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.EventSystems;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
	/// <summary>
	/// Per-touch record; a slot counts as free while isActive is false, and dragStarted becomes
	/// true on the first drag update after the press.
	/// </summary>
	class DragInfo
	{
		public int touchId { get; private set; }
		public Vector2 lastScreenPosition { get; private set; }
		public Vector2 startScreenPosition { get; private set; }
		public bool isActive { get; private set; }
		public bool dragStarted { get; private set; }

		public bool IsCurrentTouch(PointerEventData data)
		{
			return isActive && touchId == data.pointerId;
		}

		public void EndDragIfCurrent(PointerEventData data)
		{
			// Only the pointer id is compared, so a free slot (id 0) is just cleared again if
			// pointer 0 ends; startScreenPosition is left as is and overwritten on the next start.
			if (data.pointerId != touchId)
			{
				return;
			}

			isActive = false;
			touchId = 0;
			lastScreenPosition = Vector2.zero;
			dragStarted = false;
		}

		public void StartWithCurrentTouch(PointerEventData data)
		{
			isActive = true;
			touchId = data.pointerId;
			startScreenPosition = data.position;

			UpdateWithCurrentTouch(data);
		}

		void UpdateWithCurrentTouch(PointerEventData data)
		{
			lastScreenPosition = data.position;
		}

		public void UpdateIfCurrent(PointerEventData data)
		{
			if (touchId == data.pointerId)
			{
				dragStarted = true;
				UpdateWithCurrentTouch(data);
			}
		}
	}

	public class LocationTouchHandler : MonoBehaviour
	{
		#region Fields

		/// <summary>
		/// Only two slots exist, so a third simultaneous touch is never tracked and its events are
		/// dropped by IsActiveTouch.
		/// </summary>
		DragInfo _firstDrag = new DragInfo();
		DragInfo _secondDrag = new DragInfo();

		/// <summary>
		/// Added to the camera-distance depth when projecting pan positions, e.g. camera z = -10
		/// gives depth 10 + 5 = 15.
		/// </summary>
		const float LocationMoveCameraZAdjust = 5f;

		[SerializeField]
		Camera _gameCamera;

		/// <summary>
		/// Null means no restriction, an empty list blocks every object, otherwise only GameObjects
		/// with these names pass IsInputAllowed.
		/// </summary>
		List<string> _allowedInputObjects;
		bool _allowDrag;
		bool _willBeDestroyed = false;

		#endregion
		#region API for database events

		public void Clear()
		{
			// Drops both slots without calling EndDrag, so touches in progress are forgotten
			// rather than finished.
			_firstDrag = new DragInfo();
			_secondDrag = new DragInfo();
		}

		#endregion
		#region events api

		public void EnableLocationInput() {
			SetAllowedInputObjects(null);
		}

		public void DisableLocationInput() {
			SetAllowedInputObjects(new List<string>());
		}

		public void SetAllowedInputObjects(List<string> allowedInputObjects, bool allowDrag = false) {
			// allowDrag defaults to false, so EnableLocationInput and DisableLocationInput also
			// turn drag permission off.
			_allowDrag = allowDrag;
			_allowedInputObjects = allowedInputObjects;
		}

		public void OnPointerClick(BaseEventData eventData) {
			if (Game.Instance == null) {
				return;
			}
			
			var pointerData = eventData as PointerEventData;
			// A click that ends a drag gesture is ignored so dragging does not also trigger a
			// location click.
			if (pointerData.dragging) {
				return;
			}

			var locationState = Game.Instance.Location.GetState();
			if (locationState != null && LocationClickAllowed()) {
				locationState.OnLocationClick(pointerData.position);
			}
		}

		public void OnPointerDown(BaseEventData eventData) {
			var pointerData = eventData as PointerEventData;
			OnStartPress(pointerData);
		}

		public void OnPointerUp(BaseEventData eventData) {
			var pointerData = eventData as PointerEventData;
			OnEndPress(pointerData);
		}

		bool CameraMovementAllowed() {
			// Since && binds tighter than ||, under a tutorial the camera moves only when there is
			// no object restriction and drag is allowed.
			var tutorialAllowsReturn = !Main.Instance.Session.Tutorial.IsUnderAnyTutorial() || _allowedInputObjects == null && _allowDrag;
			return tutorialAllowsReturn;
		}

		bool LocationClickAllowed() {
			// Under a tutorial, clicks pass only when drag is not allowed and the list is null or
			// non-empty; the empty list from DisableLocationInput blocks them.
			var tutorialAllowsReturn = !Main.Instance.Session.Tutorial.IsUnderAnyTutorial() || (!_allowDrag && (_allowedInputObjects == null || _allowedInputObjects.Count > 0));
			return tutorialAllowsReturn;
		}

		bool DragAllowed() {
			var locationState = Game.Instance.Location.GetState();
			// The location state can veto dragging even outside a tutorial; a null state does not
			// block it.
			var tutorialAllowsReturn = (!Main.Instance.Session.Tutorial.IsUnderAnyTutorial() || _allowDrag) && (locationState == null || locationState.DragAllowed);
			return tutorialAllowsReturn;
		}

		public void OnDrag(BaseEventData eventData) {
			var pointerData = eventData as PointerEventData;
			if (!IsActiveTouch(pointerData)) {
				return;
			}
			
			var currentTouch = GetCurrentTouch(pointerData);
			var locationState = Game.Instance.Location.GetState();
			// With both slots held, the moving finger drives zoom and continues its drag;
			// StartDrag is never called in this branch.
			if (_firstDrag.isActive && _secondDrag.isActive) {
				if (locationState != null) {
					ProcessTwoTouchesCamera(pointerData);
					if (DragAllowed()) {
						locationState.ContinueDrag(CurrentTouchToRoomCoordinate(pointerData), pointerData.position, currentTouch.touchId);
					}
				}
			}
			else {
				// On the first drag event dragStarted is still false, so StartDrag is sent with
				// the original press position as screen start but the current position as room
				// coordinate.
				if (!currentTouch.dragStarted) {
					if (locationState != null && DragAllowed()) {
						locationState.StartDrag(CurrentTouchToRoomCoordinate(pointerData), currentTouch.startScreenPosition, currentTouch.touchId);
					}
				}
				else {
					if (locationState != null) {
						if (DragAllowed()) {
							locationState.ContinueDrag(CurrentTouchToRoomCoordinate(pointerData), pointerData.position, currentTouch.touchId);
						}
						// Panning is gated by CameraMovementAllowed, not DragAllowed, so it can
						// run while drag calls are suppressed.
						ProcessSingleTouchCamera(pointerData);
					}
				}
			}

			// Positions are stored only after routing, so the pan and zoom code above still sees
			// the previous position in lastScreenPosition.
			_firstDrag.UpdateIfCurrent(pointerData);
			_secondDrag.UpdateIfCurrent(pointerData);
		}
		
		public bool IsInputAllowed(GameObject objectToCheck) {
			if (objectToCheck == null || _allowedInputObjects == null) {
				return true;
			}
			return _allowedInputObjects.Contains(objectToCheck.name);
		}
		
		#endregion
		#region support stuff

		void OnDoubleClick(PointerEventData pointerData) {
			var locationState = Game.Instance.Location.GetState();
			if (locationState != null && !DragAllowed()) {
				locationState.OnLocationDoubleClick(pointerData.position);
			}
		}

		void OnStartPress(PointerEventData pointerData) {
			if (Game.Instance == null) {
				var position = string.Format("position = {0}", pointerData.pressPosition);
				// When no game is present, diagnostics about the press are logged and the press is
				// not tracked.
				var rect = string.Format("rect = {0}", pointerData.pressEventCamera != null ? pointerData.pressEventCamera.pixelRect.ToString() : string.Empty);
				var raycast = string.Format("raycast = {0}", pointerData.pointerPressRaycast.gameObject != null ? pointerData.pointerPressRaycast.gameObject.name : string.Empty);
				var sceneControllerDebugString = Main.Instance != null && Main.Instance.SceneController != null ? Main.Instance.SceneController.GetDebugString() : string.Empty;

				Logger.Error("LocationTouchHandler FakeGame access Location supressed" +
				             "\n" + position +
				             "\n" + rect +
				             "\n" + raycast +
				             "\n" + sceneControllerDebugString);
				return;
			}

			// If drag is not allowed the press gets no slot, so this pointer's later drag and
			// release never reach the location state.
			if (DragAllowed())
			{
				if (!_firstDrag.isActive)
				{
					_firstDrag.StartWithCurrentTouch(pointerData);
				}
				else
				{
					if (!_secondDrag.isActive)
					{
						_secondDrag.StartWithCurrentTouch(pointerData);
					}
				}
			}

			if (!IsActiveTouch(pointerData)) {
				return;
			}
			
			var currentTouch = GetCurrentTouch(pointerData);
			var locationState = Game.Instance.Location.GetState();
			if (locationState != null) {
				locationState.OnStartPress(pointerData.position, currentTouch.touchId);
			}
		}

		void OnEndPress(PointerEventData pointerData) {
			if (Game.Instance == null) {
				return;
			}

			// Once OnBeforeDestruction has run, releases are only logged and slots stay occupied.
			if (_willBeDestroyed) {
				if (Game.Instance != null) {
					var state = Game.Instance.Location.GetState();
					Logger.Log("LocationTouchHandler.OnEndPress state = " + state.GetType());
				}

				Logger.Warning("LocationTouchHandler.OnEndPress _willBeDestroyed");
				return;
			}

			if (!IsActiveTouch(pointerData)) {
				return;
			}

			var currentTouch = GetCurrentTouch(pointerData);
			var locationState = Game.Instance.Location.GetState();
			if (locationState != null) {
				// currentTouch was captured before the slots are cleared, so its touchId is still
				// valid for both EndDrag and OnEndPress.
				locationState.EndDrag(CurrentTouchToRoomCoordinate(pointerData), pointerData.position, currentTouch.touchId);
				
				_firstDrag.EndDragIfCurrent(pointerData);
				_secondDrag.EndDragIfCurrent(pointerData);
			
				Game.Instance.Location.GetState().OnEndPress(pointerData.position, currentTouch.touchId);
			}

			Game.Instance.CameraNavigator.ProcessMoveDone();
		}

		Vector3 CurrentTouchToRoomCoordinate(PointerEventData pointerData) {
			return ConcreteTouchToRoomCoordinate(pointerData.position);
		}

		Vector3 ConcreteTouchToRoomCoordinate(Vector2 screenPos)
		{
			// Depth is the camera's negated z, e.g. camera at z = -10 gives depth 10, which lands
			// on the z = 0 plane for a camera looking along +z.
			return _gameCamera.ScreenToWorldPoint(new Vector3(screenPos.x, screenPos.y, -_gameCamera.transform.position.z));
		}

		void ProcessSingleTouchCamera(PointerEventData pointerData) {
			if (!CameraMovementAllowed()) {
				return;
			}

			// lastScreenPosition still holds the previous event's position because OnDrag updates
			// the slots only after this runs.
			var previousTouch = GetCurrentTouch(pointerData);
			var prevScreenPos = ConcreteTouchToRoomCoordinate(previousTouch.lastScreenPosition);
			var nextScreenPos = ConcreteTouchToRoomCoordinate(pointerData.position);
			if (prevScreenPos != nextScreenPos && Game.Instance.Location.GetState().DefaultCameraMoveEnabled) {
				var lastScreenPos3 = _gameCamera.ScreenToWorldPoint(new Vector3(previousTouch.lastScreenPosition.x, previousTouch.lastScreenPosition.y, -_gameCamera.transform.position.z + LocationMoveCameraZAdjust));
				var screenPos3 = _gameCamera.ScreenToWorldPoint(new Vector3(pointerData.position.x, pointerData.position.y, -_gameCamera.transform.position.z + LocationMoveCameraZAdjust));
				Game.Instance.CameraNavigator.ProcessLocationMove(lastScreenPos3, screenPos3);
			}
		}

		void ProcessTwoTouchesCamera(PointerEventData pointerData) {
			if (!CameraMovementAllowed()) {
				return;
			}

			var isFirstCurrent = _firstDrag.IsCurrentTouch(pointerData);
			// Zoom gets the moving finger's old and new screen positions and the other finger's
			// last position, all in screen space.
			var prevScreenPos = isFirstCurrent ? _firstDrag.lastScreenPosition : _secondDrag.lastScreenPosition;
			var anotherPos = isFirstCurrent ? _secondDrag.lastScreenPosition : _firstDrag.lastScreenPosition;
			var nextScreenPos = pointerData.position;
			if (prevScreenPos != nextScreenPos && Game.Instance.Location.GetState().DefaultCameraZoomEnabled) {
				Game.Instance.CameraNavigator.ProcessLocationZoom(prevScreenPos, nextScreenPos, anotherPos);
			}
		}

		bool IsActiveTouch(PointerEventData pointerData) {
			return _firstDrag.IsCurrentTouch(pointerData) || _secondDrag.IsCurrentTouch(pointerData);
		}

		DragInfo GetCurrentTouch(PointerEventData pointerData) {
			if (_firstDrag.IsCurrentTouch(pointerData)) {
				return _firstDrag;
			}

			if (_secondDrag.IsCurrentTouch(pointerData)) {
				return _secondDrag;
			}

			// The fallback is an inactive record with touchId 0; callers check IsActiveTouch first
			// so it should not normally be reached.
			Logger.Error("NO TOUCH!!!");
			return new DragInfo();
		}

		public void OnBeforeDestruction() {
			_willBeDestroyed = true;
		}

		#endregion
	}
}
