/*
 * Makes a travel-zone object clickable while still letting the map be dragged through it. Pointer
 * down, up and drag events go to the GlobalMapTouchHandler found under the same root. A click
 * fires onClick only if it did not end a drag.
 */
using Sh.ClientCore.Scripts.UnityUI.Screens.BattleMap;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Sh.UnityUI.Screens.BattleMap
{
    public class TravelZoneCollider : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IDragHandler
    {
        public UnityEvent onClick;
        public Vector3 uiAnchorOffset;
        private GlobalMapTouchHandler _toucher;

        private void Awake()
        {
            // Looked up once at Awake. Each forwarded pointer event depends on this handler being
            // found.
            _toucher = transform.root.GetComponentInChildren<GlobalMapTouchHandler>();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Stops a pan of the map from also counting as a click on the zone.
            if (eventData.dragging)
            {
                return;
            }

            OnClick();
        }

        private void OnClick()
        {
            onClick?.Invoke();
        }

        public void OnDrag(PointerEventData eventData)
        {
            _toucher.OnDrag(eventData);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            _toucher.OnPointerDown(eventData);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            _toucher.OnPointerUp(eventData);
        }
    }
}
