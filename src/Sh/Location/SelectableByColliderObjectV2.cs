/*
 * Makes an object selectable by physics hits. Refresh stores the click action and the visit flag,
 * and adds a MeshCollider to each child that has a Renderer. ContainsPoint casts a ray from the
 * main camera through the screen point, and Select runs the stored action.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Sh.Location
{
    public class SelectableByColliderObjectV2 : MonoBehaviour, ISelectable
    {
        GameObject ISelectable.gameObject => gameObject;
        private Action _onClick;
        private bool _shouldBeSelectedInVisit;

        public void Select()
        {
            _onClick?.Invoke();
        }

        public bool ContainsPoint(Vector2 screenPosition)
        {
            var ray = Camera.main.ScreenPointToRay(screenPosition);
            var hits = Physics.RaycastAll(ray);
            // RaycastAll returns every hit along the ray, so a child that is hidden behind another
            // object still matches.
            return hits != null && hits.Any(hit => hit.transform.IsChildOf(transform));
        }

        public bool ShouldBeSelectedInVisit()
        {
            return _shouldBeSelectedInVisit;
        }

        public void Refresh(Action onClick, bool shouldBeSelectedInVisit)
        {
            _shouldBeSelectedInVisit = shouldBeSelectedInVisit;
            _onClick = onClick;
            var renderers = gameObject.GetComponentsInChildren<Renderer>();
            foreach (var renderer in renderers)
            {
                // Existing colliders are not checked, so each call to Refresh adds one more
                // collider per renderer.
                renderer.gameObject.AddComponent<MeshCollider>();
            }
        }
    }
}
