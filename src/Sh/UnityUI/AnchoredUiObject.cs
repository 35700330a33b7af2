/*
 * Keeps a UI element on a canvas positioned over a world-space anchor Transform. Init picks the
 * canvas (the tutorial canvas when anchored objects must be hidden), orders the element among its
 * siblings by SortOrder, stores the anchor, offset and optional fixed size, then toggles the
 * GameObject off and on. LateUpdate repositions it every frame, or destroys it once the anchor is
 * gone. Without a fixed size, the element is projected toward the camera, scaled by zoom, and any
 * attached visible content is shown or hidden by camera-position rules.
 */
using System;
using JetBrains.Annotations;
using Scripts.UnityUI.LocationObjectsElements;
using Sh.Tutorial;
using Sh.UI;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI
{
	[RequireComponent(typeof(RectTransform))]
	public class AnchoredUiObject : MonoBehaviour
	{
		[UsedImplicitly]
		public Transform Anchor { get; private set; }

		[UsedImplicitly]
		public Vector3 Adjust { get; private set; }

		[UsedImplicitly]
		public bool IsDynamicSize { get; set; }

		private Vector2 _horizontalBorder = Vector2.zero;
		private Vector2 _verticalBorder = Vector2.zero;
		private float _minZForVisible;

		private SortOrder _sortOrder = SortOrder.DEFAULT;
		private IVisibleAnchorUIContent _visibleContent;
		private float _forcedVisibilityTime = float.MinValue;

		public RectTransform RectTransform => transform as RectTransform;

		public virtual bool MustShowInTutorialView { get; set; }

		public void Init(Transform anchor)
		{
			Init(anchor, null, null);
		}

		public void Init(Transform anchor, Vector3 adjust)
		{
			Init(anchor, adjust, null);
		}

		public void Init(Transform anchor, Vector3? adjust, Vector2? size)
		{
			Init(anchor, UIUtils.LocationUICanvas, adjust, size);
		}

		public void Init(Transform anchor, Canvas parent, Vector3? adjust, Vector2? size)
		{
			// This must be set before SetAnchor, because UpdatePosition branches on it.
			IsDynamicSize = !size.HasValue;

			// Hide the piece from the player at the dialog-making level
			SetParent(!MustShowInTutorialView && ScheduledTutorialEntity.IsHideAnchoredUiObjectsNeeded() ? UIUtils.TutorialLocationUICanvas : parent);

			// A null anchor throws here, after the object has already been reparented.
			SetAnchor(anchor);
			if (adjust.HasValue) SetAdjust(adjust.Value);
			if (size.HasValue) SetSize(size.Value);

			// Refresh icons visibility in hierarchy
			gameObject.SetActive(false);
			gameObject.SetActive(true);
		}

		private void SetParent(Canvas parent)
		{
			transform.SetParent(parent.transform, false);

			// Normalize local scale relative to canvas
			transform.localScale = UIUtils.UiToWorldScale;

			UpdateSiblingIndex();
		}

		private void UpdateSiblingIndex()
		{
			var parentTran = transform.parent;
			if (parentTran == null) return;

			var childCount = parentTran.childCount - 1;
			var isChildMoved = false;

			// Walks siblings from last to first, ignoring itself and inactive ones. It passes over
			// those with a higher SortOrder and stops at the first one with an equal or lower
			// order. Example: siblings [A DEFAULT, B UNIT_BUBBLE, self DEFAULT]: B is passed, A
			// stops the loop, and self moves to index 1, between A and B.
			for (var i = childCount; i >= 0; i--)
			{
				var child = parentTran.GetChild(i).gameObject;

				if (child == gameObject || !child.activeSelf) continue;

				var childObject = child.GetComponent<AnchoredUiObject>();

				// This assumes every active sibling carries an AnchoredUiObject.
				if (childObject._sortOrder > _sortOrder)
				{
					isChildMoved = true;
					continue;
				}

				if (isChildMoved)
				{
					gameObject.transform.SetSiblingIndex(i + 1);
					isChildMoved = false;
				}

				break;
			}

			// Every active sibling outranked this object, so it goes first and is drawn beneath
			// them.
			if (isChildMoved)
			{
				gameObject.transform.SetSiblingIndex(0);
			}
		}

		private void SetAnchor(Transform anchor)
		{
			if (anchor == null)
				throw new Exception("Anchor can't be null!");

			Anchor = anchor;
			UpdatePosition();
		}

		public void SetAdjust(Vector3 adjust)
		{
			Adjust = adjust;
			UpdatePosition();
		}

		public void SetSize(Vector2 size)
		{
			// Divides by the scale that SetParent applied, so the given size ends up in world
			// units.
			RectTransform.sizeDelta = new Vector2(size.x / UIUtils.UiToWorldScale.x, size.y / UIUtils.UiToWorldScale.y);
		}

		private void UpdatePosition()
		{
			if (Anchor == null)
			{
				Logger.Warning("Anchor is null!");
				return;
			}

			if (IsDynamicSize)
			{
				Camera mainCamera;
				CameraNavigator cameraNavigator;

				// If the object is spawned in the level, then there is a Game.Instance;
				if (Game.Instance != null)
				{
					mainCamera = Game.Instance.MainCamera;
					cameraNavigator = Game.Instance.CameraNavigator;
				}
				else
				{
					mainCamera = Camera.main;
					cameraNavigator = null;
				}

				var cameraPos = mainCamera.transform.position;
				var anchorPos = Anchor.transform.position + Adjust;

				var focusZ = -1f;
				// This is the fraction of the anchor-to-camera line that lands at z = -1. Example:
				// anchor z 0 and camera z -10 give factor 0.1, which puts the object at z -1.
				var factor = (focusZ - anchorPos.z) / (cameraPos.z - anchorPos.z);

				// The border checks read transform.position before this frame's move, so they use
				// the previous frame's position.
				ManageVisibleRules(cameraPos);

				transform.position = Vector3.Lerp(anchorPos, cameraPos, factor);

				var zoomOffset = cameraNavigator != null ? cameraNavigator.CurrentZoomInFactor() : 1f;
				var scaleOffset = 1.2f;

				// Example: at zoom 1.1, scaleOffset becomes 1.2 - 0.6 = 0.6, and Lerp clamps its t
				// at 1, giving 0.33. The final scale is then about 0.2 times UiToWorldScale.
				if (zoomOffset > 1f)
				{
					scaleOffset -= (Mathf.Clamp01((zoomOffset - 1) * 6));
				}

				transform.localScale = UIUtils.UiToWorldScale * scaleOffset * Mathf.Lerp(1f, 0.33f, zoomOffset);
			}
			else
			{
				transform.position = Anchor.transform.position + Adjust;

				// Normalize local scale relative to canvas
				transform.localScale = UIUtils.UiToWorldScale;
			}
		}

		private void ManageVisibleRules(Vector3 cameraPosition)
		{
			if (_visibleContent == null)
				return;

			// While a BeAlwaysVisibleForSeconds window is open, the position rules are skipped.
			if (Time.time < _forcedVisibilityTime)
			{
				_visibleContent.SetVisible(true);
				return;
			}

			// A zero border vector disables that axis. Otherwise its x and y are the min and max
			// offsets from this object's position within which the camera must lie.
			var isVisible = cameraPosition.z > _minZForVisible;

			if (_horizontalBorder != Vector2.zero)
			{
				isVisible = isVisible
				            && cameraPosition.x >= transform.position.x + _horizontalBorder.x
				            && cameraPosition.x <= transform.position.x + _horizontalBorder.y;
			}

			if (_verticalBorder != Vector2.zero)
			{
				isVisible = isVisible
				            && cameraPosition.y >= transform.position.y + _verticalBorder.x
				            && cameraPosition.y <= transform.position.y + _verticalBorder.y;
			}

			_visibleContent.SetVisible(isVisible);
		}

		public void SetVisibleContent(IVisibleAnchorUIContent content, float minZForVisible, Vector2 horizontalBorder, Vector2 verticalBorder)
		{
			_minZForVisible = minZForVisible;
			_visibleContent = content;
			_horizontalBorder = horizontalBorder;
			_verticalBorder = verticalBorder;
		}

		private void LateUpdate()
		{
			// If anchor destroyed we have to remove this object
			if (Anchor == null)
			{
				// Without this, UpdatePosition would log a warning every frame.
				Destroy(gameObject);
				return;
			}

			UpdatePosition();
		}

		public void SetSortOrder(SortOrder value)
		{
			_sortOrder = value;
		}

		/// <summary>
		/// Comparisons in UpdateSiblingIndex use declaration order, so reordering these members
		/// changes the stacking.
		/// </summary>
		public enum SortOrder
		{
			ROOM_PLACEHOLDER,
			DEFAULT,
			FACTORY_PROGRESS_BAR,
			UNIT_BUBBLE
		}

		public void OnHideInTutorial()
		{
			if (MustShowInTutorialView) return;

			// Reparenting also resets the scale and re-runs the sibling ordering.
			SetParent(UIUtils.TutorialLocationUICanvas);
		}

		public void OnShowAfterTutorial()
		{
			if (MustShowInTutorialView) return;

			SetParent(UIUtils.LocationUICanvas);
		}

		public void BeAlwaysVisibleForSeconds(float secondsToBeVisible)
		{
			// This is a deadline in Time.time seconds; a later call overwrites an earlier one.
			_forcedVisibilityTime = Time.time + secondsToBeVisible;
		}
	}
}
