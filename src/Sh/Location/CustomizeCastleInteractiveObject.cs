/*
 * Base for castle scenery objects the player can pick by screen position. Awake adds each instance
 * to the location's Selectables, and OnDestroy removes it, guarded because Game.Instance may
 * already be gone at teardown. Subclasses supply Select. ContainsPoint decides a hit in two
 * stages: a cheap screen-rectangle test on the combined child collider bounds, then a physics
 * raycast that must land on this object or one of its children.
 */
using UnityEngine;

namespace Sh.Location
{
    public abstract class CustomizeCastleInteractiveObject : MonoBehaviour, ISelectable
    {
        public abstract void Select();

        protected virtual void Awake()
        {
            Game.Instance.Location.Selectables.Add(this);
        }

        protected virtual void OnDestroy()
        {
            if (Game.Instance != null)
            {
                Game.Instance.Location.Selectables.Remove(this);
            }
        }

        // NOTE: screen position
        public bool ContainsPoint(Vector2 screenPosition)
        {
            Collider[] colliders = transform.GetComponentsInChildren<Collider>();
            if (colliders.Length == 0)
            {
                Utils.Log.Logger.Warning("[CustomizeCastleInteractiveObject] Object without collider " + gameObject.name);
                return false;
            }

            Bounds bounds = colliders[0].bounds;
            for (int i = 1; i < colliders.Length; ++i)
                bounds.Encapsulate(colliders[i].bounds);

            // Have to make a custom screen->world function because standard one is bad:
            // it gives projection onto near camera plane, not map ground which we're interested in.
            Camera cam = Game.Instance != null ? Game.Instance.MainCamera : Camera.main;
            // Projects the bounds' min and max corners, taken at the bounds' center depth, to
            // screen. The Rect below uses Min and Abs, so corner order does not matter: lp_min
            // (100,300) and lp_max (250,200) give x 100, y 200, width 150, height 100.
            Vector3 lp_min = cam.WorldToScreenPoint(new Vector3(bounds.min.x, bounds.min.y, bounds.center.z));
            Vector3 lp_max = cam.WorldToScreenPoint(new Vector3(bounds.max.x, bounds.max.y, bounds.center.z));

            Rect s_rect = new Rect(Mathf.Min(lp_min.x, lp_max.x), Mathf.Min(lp_min.y, lp_max.y), 
                Mathf.Abs(lp_max.x - lp_min.x), Mathf.Abs(lp_min.y - lp_max.y));
            
            // Ensure intersection in XY
            if (!s_rect.Contains(screenPosition)) return false;

            // Make ray intersect with collider
            Ray ray = cam.ScreenPointToRay(screenPosition);
            RaycastHit hit;
            // The rectangle only prefilters. The raycast takes the nearest collider it hits, so a
            // point inside the rectangle but blocked by another object in front returns false.
            bool isHit = Physics.Raycast(ray, out hit);
            return isHit && (hit.transform == transform || hit.transform.IsChildOf(transform));
        }

        public bool ShouldBeSelectedInVisit()
        {
            return true;
        }

        GameObject ISelectable.gameObject => gameObject;
    }
}
