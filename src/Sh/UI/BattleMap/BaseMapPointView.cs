/*
 * Sends pointer input on overlapping map points to the enabled, active view whose icon center is
 * nearest the pointer. The static last-pressed and last-clicked fields are shared by every
 * instance, so down, up and click events from different graphics form one gesture. Press tints the
 * chosen icon, and release restores it. A click plays a sound and forwards to the concrete view.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Audio;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UI.BattleMap
{
	[RequireComponent(typeof (Graphic))]
	public class BaseMapPointView : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
	{
		protected IMapPointConcreteView _concreteView;

		[SerializeField] ColorBlock _colors = ColorBlock.defaultColorBlock;

		static BaseMapPointView _lastPressed;

		static BaseMapPointView _lastClicked;

		public void OnPointerDown(PointerEventData eventData)
		{
			// Clearing here keeps a click from an earlier gesture from carrying into this one.
			_lastClicked = null;

			BaseMapPointView nearestView = GetNearestView(eventData);
			if (nearestView == null)
				nearestView = this;

			// A second press before any release is ignored until release clears the static.
			if (_lastPressed == null)
			{
				_lastPressed = nearestView;
				_lastPressed._concreteView.Icon.CrossFadeColor(_colors.pressedColor, _colors.fadeDuration, true, true);
			}
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			BaseMapPointView nearestView = GetNearestView(eventData);
			// Only a release still nearest the pressed view counts as its click; otherwise the
			// click falls back to the receiving instance.
			if (nearestView != null && _lastPressed == nearestView)
				_lastClicked = nearestView;

			if (_lastPressed != null)
				_lastPressed._concreteView.Icon.CrossFadeColor(_colors.normalColor, _colors.fadeDuration, true, true);

			_lastPressed = null;
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (_lastClicked == null)
				_lastClicked = this;

			Main.Instance.Audio.PlaySound(SoundIds.Click, 1f);

			_lastClicked.HandleClick();
		}

		public void HandleClick()
		{
			if (_concreteView != null)
				_concreteView.HandleClick();
		}

		BaseMapPointView GetNearestView(PointerEventData eventData)
		{
			var results = new List<RaycastResult>();
			EventSystem.current.RaycastAll(eventData, results);

			var views = results
				.Select(r => r.gameObject.GetComponent<BaseMapPointView>())
				.Where(v => v != null && v.enabled && v._concreteView != null && v._concreteView.IsActive())
				.ToList();

			BaseMapPointView nearestView = null;
			var minDistance = float.MaxValue;

			foreach (var view in views)
			{
				var rtf = (RectTransform) view.transform;
				Vector2 point;
				RectTransformUtility.ScreenPointToLocalPointInRectangle(rtf, eventData.position, eventData.pressEventCamera, out point);

				// Squared distance keeps the ordering; e.g. center (0,0), offset (0,10), point
				// (3,14) gives 9+16=25.
				float distance = (rtf.rect.center + view._concreteView.IconOffset - point).sqrMagnitude;

				// On equal distance the later raycast result wins.
				if (distance > minDistance)
					continue;

				nearestView = view;
				minDistance = distance;
			}

			return nearestView;
		}
	}
}
