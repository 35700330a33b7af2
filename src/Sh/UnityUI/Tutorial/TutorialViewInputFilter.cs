/*
 * Re-dispatches each pointer event it receives, by hand, to at most one enabled UI handler under
 * the pointer on the main canvas. When no UI target takes the event, it goes to the location touch
 * handler and the battle-map touch handler instead. A static allow list of object names decides
 * which buttons, scroll rects, carousels and travel points stay enabled, and null means everything
 * is allowed. Allow-list changes reach components only after Init has run, and Shutdown releases
 * any held press and restores full input. Press, release and drag record which UI handlers took
 * them, and the click step compares those records and then clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ClientCore.Scripts.UnityUI.Screens.BattleMap;
using Sh.Tutorial;
using Sh.UI;
using Sh.UI.BattleMap;
using Tutorial;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI.Tutorial
{
	public class TutorialViewInputFilter : MonoBehaviour, IPointerClickHandler, IEventSystemHandler, IPointerDownHandler, IPointerUpHandler, IDragHandler, IBeginDragHandler, IEndDragHandler, IInitializePotentialDragHandler, IScrollHandler, IDropHandler
	{
		/// <summary>
		/// These names are appended to every explicit allow list, so they stay enabled even after
		/// DenyAllUiElements, which passes an empty list.
		/// </summary>
		public static readonly List<string> AdditionalAllowedElements = new List<string>
		{
			"ButtonSettings",
			"SkipTutorialButton",
			"OkButton",
			"YesButton",
			"NoButton",
			"DebugSettingsButton",
			"LogToggle"
		};

		private static TutorialViewInputFilter _instance;

		/// <summary>
		/// Null means no filtering, so every name passes IsUiNameAllowed; otherwise only names in
		/// the sequence pass.
		/// </summary>
		private static IEnumerable<string> _allowedElements;

		/// <summary>
		/// The UI handler that took the current press; it stays null when the press fell through to
		/// the world handlers, which also keeps release and drag events away from UI.
		/// </summary>
		private IPointerDownHandler _pointerDownEventHandler;

		private IPointerUpHandler _pointerUpEventHandler;

		/// <summary>
		/// The last UI drag target, compared on each drag to detect when the pointer moves onto a
		/// different draggable.
		/// </summary>
		private IDragHandler _pointerDragHandler;

		/// <summary>
		/// Holds the current press so Shutdown can send a matching release; ResetHandlers clears it
		/// before the only Add, so it holds at most one entry.
		/// </summary>
		private readonly HashSet<PointerEventData> _eventDataSet = new HashSet<PointerEventData>();

		/// <summary>
		/// Set by any drag; it suppresses the click for the rest of the gesture.
		/// </summary>
		private bool _isPointerDragPerformed;

		public void Init()
		{
			_instance = this;
			// Refresh is a no-op while _instance is null, so an allow list set earlier reaches the
			// components only here.
			RefreshUiBehaviourEnableState();
		}

		public void Shutdown()
		{
			if (Game.Instance != null)
			{
				foreach (PointerEventData eventData in _eventDataSet)
				{
					// Sends a release for the tracked press so the touch handler is not left
					// mid-press.
					Game.Instance.TouchHandler.OnPointerUp(eventData);
				}
				Game.Instance.TouchHandler.Clear();
			}
			// EnableInput runs before _instance is cleared, so its refresh can still re-enable
			// every filtered component.
			EnableInput();
			_instance = null;
		}

		public static void EnableInput()
		{
			// The world locks change only when a location is loaded; the UI allow state is reset
			// in every case.
			if (Game.Instance != null && Game.Instance.Location != null)
			{
				Game.Instance.CameraNavigator.LockInputMovement(false);
				Game.Instance.TouchHandler.EnableLocationInput();
				GlobalMapTouchHandler globalMapTouchHandler = GetGlobalMapTouchHandler();
				if (globalMapTouchHandler != null)
				{
					globalMapTouchHandler.SetLock(false);
				}
			}
			AllowAllUiElements();
		}

		public static void DisableInput()
		{
			if (Game.Instance != null && Game.Instance.Location != null)
			{
				Game.Instance.CameraNavigator.LockInputMovement(true);
				Game.Instance.TouchHandler.DisableLocationInput();
				GlobalMapTouchHandler globalMapTouchHandler = GetGlobalMapTouchHandler();
				if (globalMapTouchHandler != null)
				{
					globalMapTouchHandler.SetLock(true);
				}
			}
			DenyAllUiElements();
		}

		public static void AllowAllUiElements()
		{
			AllowUiElements(null);
		}

		public static void DenyAllUiElements()
		{
			AllowUiElements(new List<string>());
		}

		public static void AllowUiElements(List<string> allowedIds)
		{
			if (allowedIds != null)
			{
				// The caller's own list is extended, not a copy.
				allowedIds.AddRange(AdditionalAllowedElements);
			}
			_allowedElements = allowedIds;
			RefreshUiBehaviourEnableState();
		}

		private static void RefreshUiBehaviourEnableState()
		{
			if (!(_instance == null))
			{
				foreach (UIBehaviour allUiIBehaviour in GetAllUiIBehaviours())
				{
					// Toggles each filterable component by its GameObject name, including
					// components on inactive objects; disabled ones are then skipped by the
					// dispatch.
					allUiIBehaviour.enabled = IsUiNameAllowed(allUiIBehaviour.name);
				}
			}
		}

		public static bool IsUiAllowed(GameObject uiObject)
		{
			return IsUiNameAllowed(uiObject.name);
		}

		private static bool IsUiNameAllowed(string name)
		{
			if (_allowedElements != null)
			{
				return _allowedElements.Contains(name);
			}
			return true;
		}

		public static List<UIBehaviour> GetAllUiIBehaviours(bool includeInactive = true)
		{
			GameObject gameObject = UIUtils.MainCanvas.gameObject;
			if (gameObject != null)
			{
				return GetActiveUiBehaviours(gameObject, includeInactive);
			}
			return new List<UIBehaviour>();
		}

		private static List<UIBehaviour> GetActiveUiBehaviours(GameObject guiObject, bool includeInactive)
		{
			// Only Button, ScrollRect, CarouselScrollRect and TravelPointView are kept, so images,
			// texts and other UIBehaviours are never toggled by the allow list.
			UIBehaviour[] componentsInChildren = guiObject.GetComponentsInChildren<UIBehaviour>(includeInactive);
			List<UIBehaviour> list = new List<UIBehaviour>();
			foreach (UIBehaviour uiBehaviour in componentsInChildren)
			{
				Button button = uiBehaviour as Button;
				if (button == null)
				{
					ScrollRect scrollRect = uiBehaviour as ScrollRect;
					if (scrollRect == null)
					{
						CarouselScrollRect carouselScrollRect = uiBehaviour as CarouselScrollRect;
						if (carouselScrollRect == null)
						{
							TravelPointView travelPointView = uiBehaviour as TravelPointView;
							if (travelPointView == null)
							{
								continue;
							}
						}
					}
				}
				list.Add(uiBehaviour);
			}
			return list;
		}

		private void ResetHandlers()
		{
			_pointerDragHandler = null;
			_pointerDownEventHandler = null;
			_pointerUpEventHandler = null;
			_isPointerDragPerformed = false;
			_eventDataSet.Clear();
		}

		private bool TryPerformFilteredAction<TEventHandler>(Transform t, Func<Transform, bool> filter, PointerEventData eventData, Action<TEventHandler> action) where TEventHandler : IEventSystemHandler
		{
			if (t != null)
			{
				// Children are walked last to first, matching Unity UI draw order where later
				// siblings render on top, so the topmost element is tried first.
				for (int i = t.childCount - 1; i >= 0; i--)
				{
					Transform child = t.GetChild(i);
					if (child == null || !child.gameObject.activeInHierarchy)
					{
						continue;
					}
					Graphic graphic = child.GetComponent<Graphic>();
					// An active Graphic whose Raycast rejects the point prunes its whole subtree.
					if (graphic != null && graphic.isActiveAndEnabled && !graphic.Raycast(eventData.position, null))
					{
						continue;
					}
					// Descendants are tried before the child itself, so the deepest matching
					// element wins over its containers.
					if (TryPerformFilteredAction(child, filter, eventData, action))
					{
						return true;
					}
					if (!filter(child))
					{
						continue;
					}
					TEventHandler handler = child.GetComponent<TEventHandler>();
					// Skipping this component keeps the filter from dispatching an event back to
					// itself.
					if (handler == null || ReferenceEquals(handler, this))
					{
						continue;
					}
					Behaviour behaviour = handler as Behaviour;
					// A Button disabled by the allow list fails here, and the search moves on to
					// whatever lies beneath it.
					if (behaviour != null && !behaviour.isActiveAndEnabled)
					{
						continue;
					}
					// Only the first handler found is invoked; returning true ends the whole
					// search.
					action(handler);
					return true;
				}
			}
			return false;
		}

		private bool PerformEventOnMainCanvas<TEventHandler>(PointerEventData eventData, Action<TEventHandler> action) where TEventHandler : IEventSystemHandler
		{
			// An object qualifies when its first UIBehaviour is active and enabled and its
			// RectTransform contains the pointer position.
			return TryPerformFilteredAction(UIUtils.MainCanvas.transform, (Transform tr) => tr.GetComponent<UIBehaviour>() != null && tr.GetComponent<UIBehaviour>().isActiveAndEnabled && tr.GetComponent<UIBehaviour>().gameObject.activeInHierarchy && RectTransformUtility.RectangleContainsScreenPoint(tr as RectTransform, eventData.position), eventData, action);
		}

		private static void HandleInput(IPointerClickHandler handler)
		{
			UIBehaviour uiBehaviour = handler as UIBehaviour;
			// No handler, or one that is not a UIBehaviour, is reported to tutorial actions as
			// null.
			GameObject gameObject = (uiBehaviour != null) ? uiBehaviour.gameObject : null;
			foreach (BaseTutorialAction currentAction in ScheduledTutorialEntity.GetCurrentActions())
			{
				currentAction.OnInput(gameObject);
			}
			if (TutorialActionStartMainTutorialBattle.Instance != null)
			{
				TutorialActionStartMainTutorialBattle.Instance.OnInput(gameObject);
			}
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			// bubbleCompleted is set when this tap only finished an unfinished bubble display.
			bool inputAllowed = Main.Instance.GuiManager.TutorialGui.IsTutorialInputAllow();
			bool bubbleCompleted = false;
			TutorialBubble currentBubble = TutorialViewController.GetCurrentBubble();
			if (inputAllowed && currentBubble != null && !currentBubble.DisplayIsComplete())
			{
				currentBubble.CompleteDisplay();
				bubbleCompleted = true;
			}
			IPointerClickHandler eventHanler = null;
			if (!bubbleCompleted && eventData.hovered.Count > 0)
			{
				PerformEventOnMainCanvas(eventData, delegate(IPointerClickHandler handler)
				{
					// A click is delivered only if press and release went to the same handler and
					// no drag happened; two nulls also count as the same.
					if (ReferenceEquals(_pointerDownEventHandler, _pointerUpEventHandler) && !_isPointerDragPerformed)
					{
						eventHanler = handler;
						handler.OnPointerClick(eventData);
					}
				});
			}
			// Tutorial actions hear about every tap while input is allowed, including taps no UI
			// took.
			if (inputAllowed && !bubbleCompleted)
			{
				HandleInput(eventHanler);
			}
			// Any UI involvement ends the gesture here; only a tap that touched no UI, with a game
			// running, reaches the location handler as a click.
			if (eventHanler != null || Game.Instance == null || _pointerUpEventHandler != null || _pointerDownEventHandler != null)
			{
				ResetHandlers();
			}
			else
			{
				Game.Instance.TouchHandler.OnPointerClick(eventData);
			}
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			// Each press starts a fresh gesture record.
			ResetHandlers();
			_eventDataSet.Add(eventData);
			// If a UI handler took the press and the map is not sharing events, the world handlers
			// never see it.
			if (PerformEventOnMainCanvas(eventData, delegate(IPointerDownHandler handler)
			{
				if (_pointerDownEventHandler == null)
				{
					_pointerDownEventHandler = handler;
				}
				handler.OnPointerDown(eventData);
			}) && !CanThrowEventToGlobalMap())
			{
				return;
			}
			if (Game.Instance != null && Game.Instance.Location != null)
			{
				Game.Instance.TouchHandler.OnPointerDown(eventData);
				GlobalMapTouchHandler globalMapTouchHandler = GetGlobalMapTouchHandler();
				if (globalMapTouchHandler != null)
				{
					globalMapTouchHandler.OnPointerDown(eventData);
				}
			}
		}

		private bool CanThrowEventToGlobalMap()
		{
			GlobalMapTouchHandler globalMapTouchHandler = GetGlobalMapTouchHandler();
			if (globalMapTouchHandler != null)
			{
				// The map shares events only when no allow list is active, so in unrestricted mode
				// it sees presses, drags and releases even when UI took them.
				return _allowedElements == null;
			}
			return false;
		}

		private static GlobalMapTouchHandler GetGlobalMapTouchHandler()
		{
			if (Game.Instance == null)
			{
				return null;
			}
			// A Game with no Location has no map views, so no handler is returned.
			if (Game.Instance.Location == null || Game.Instance.Location.BattleMapViews == null)
			{
				return null;
			}
			return Game.Instance.Location.BattleMapViews.TryGetTouchHandler();
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			// Without a UI press target, if no UI handler takes the release, or when the map shares
			// events, it goes to the world handlers so their press can end.
			if (_pointerDownEventHandler == null || !PerformEventOnMainCanvas(eventData, delegate(IPointerUpHandler handler)
			{
				// The release handler is recorded so OnPointerClick can compare it with the press
				// handler.
				_pointerUpEventHandler = handler;
				handler.OnPointerUp(eventData);
			}) || CanThrowEventToGlobalMap())
			{
				if (Game.Instance != null && Game.Instance.Location != null)
				{
					Game.Instance.TouchHandler.OnPointerUp(eventData);
					GlobalMapTouchHandler globalMapTouchHandler = GetGlobalMapTouchHandler();
					if (globalMapTouchHandler != null)
					{
						globalMapTouchHandler.OnPointerUp(eventData);
					}
				}
			}
		}

		public void OnDrag(PointerEventData eventData)
		{
			// This is set before any dispatch, so even a drag with no UI target cancels the
			// pending click.
			_isPointerDragPerformed = true;
			if (_pointerDownEventHandler != null && PerformEventOnMainCanvas(eventData, delegate(IDragHandler handler)
			{
				// When the pointer reaches a different draggable mid-gesture, the old one gets
				// OnEndDrag and the new one OnBeginDrag, and the drag continues on the new one.
				if (_pointerDragHandler != null && !ReferenceEquals(_pointerDragHandler, handler))
				{
					IEndDragHandler endDragHandler = ((MonoBehaviour)_pointerDragHandler).GetComponent<IEndDragHandler>();
					if (endDragHandler != null)
					{
						endDragHandler.OnEndDrag(eventData);
					}
					IBeginDragHandler beginDragHandler = ((MonoBehaviour)handler).GetComponent<IBeginDragHandler>();
					if (beginDragHandler != null)
					{
						beginDragHandler.OnBeginDrag(eventData);
					}
				}
				_pointerDragHandler = handler;
				handler.OnDrag(eventData);
			}) && !CanThrowEventToGlobalMap())
			{
				return;
			}
			if (Game.Instance != null && Game.Instance.Location != null)
			{
				Game.Instance.TouchHandler.OnDrag(eventData);
				GlobalMapTouchHandler globalMapTouchHandler = GetGlobalMapTouchHandler();
				if (globalMapTouchHandler != null)
				{
					globalMapTouchHandler.OnDrag(eventData);
				}
			}
		}

		public void OnBeginDrag(PointerEventData eventData)
		{
			// Begin-drag, end-drag, potential-drag, scroll and drop events go only to UI, whether
			// or not the press hit UI.
			PerformEventOnMainCanvas(eventData, delegate(IBeginDragHandler handler)
			{
				handler.OnBeginDrag(eventData);
			});
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			PerformEventOnMainCanvas(eventData, delegate(IEndDragHandler handler)
			{
				handler.OnEndDrag(eventData);
			});
		}

		public void OnInitializePotentialDrag(PointerEventData eventData)
		{
			PerformEventOnMainCanvas(eventData, delegate(IInitializePotentialDragHandler handler)
			{
				handler.OnInitializePotentialDrag(eventData);
			});
		}

		public void OnScroll(PointerEventData eventData)
		{
			PerformEventOnMainCanvas(eventData, delegate(IScrollHandler handler)
			{
				handler.OnScroll(eventData);
			});
		}

		public void OnDrop(PointerEventData eventData)
		{
			PerformEventOnMainCanvas(eventData, delegate(IDropHandler handler)
			{
				handler.OnDrop(eventData);
			});
		}
	}
}
