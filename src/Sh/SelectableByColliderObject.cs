/*
 * Base for objects picked by tapping; subclasses decide what Select does. ContainsPoint first
 * projects the combined renderer bounds to a screen rectangle as a coarse test. If the object has
 * colliders, it then casts a ray and needs the nearest hit to be this object or a child. These
 * objects never ask to be selected during a visit.
 */
using UnityEngine;

namespace Sh
{
    public abstract class SelectableByColliderObject : MonoBehaviour, ISelectable
    {
        GameObject ISelectable.gameObject => gameObject;

        public abstract void Select();

        public bool ContainsPoint(Vector2 screenPosition)
        {
            var renderers = GetComponentsInChildren<Renderer>();
            if (renderers.Length == 0)
            {
                return false;
            }

            // The first renderer's bounds seed the union, which is why the loop starts at index 1.
            var bounds = renderers[0].bounds;
            for (var i = 1; i < renderers.Length; i++)
            {
                bounds.Encapsulate(renderers[i].bounds);
            }
            
            var camera = Game.Instance != null ? Game.Instance.MainCamera : Camera.main;
            // Both corners are taken at the box's centre depth, so the rectangle covers the box's
            // x/y extent as seen at mid depth.
            var minPoint = camera.WorldToScreenPoint(new Vector3(bounds.min.x, bounds.min.y, bounds.center.z));
            var maxPoint = camera.WorldToScreenPoint(new Vector3(bounds.max.x, bounds.max.y, bounds.center.z));
            // Min and Abs keep the rectangle's size positive even when projection swaps the order
            // of the corners.
            var rect = new Rect(Mathf.Min(minPoint.x, maxPoint.x), Mathf.Min(minPoint.y, maxPoint.y), Mathf.Abs(maxPoint.x - minPoint.x), Mathf.Abs(minPoint.y - maxPoint.y));

            if (!rect.Contains(screenPosition))
            {
                return false;
            }

            // With no colliders, the rectangle test alone decides the result, after a warning is
            // logged.
            if (transform.GetComponentsInChildren<Collider>().Length == 0)
            {
                Utils.Log.Logger.Warning("[SelectableByColliderObject] Object without collider " + gameObject.name);
                return true;
            }
            
            var ray = camera.ScreenPointToRay(screenPosition);
            // Only the nearest hit counts, so any other collider in front of the object blocks the
            // selection.
            var hitSth = Physics.Raycast(ray, out var hit);
            return hitSth && hit.transform.IsChildOf(transform);
        }

        public bool ShouldBeSelectedInVisit()
        {
            return false;
        }
    }
}
