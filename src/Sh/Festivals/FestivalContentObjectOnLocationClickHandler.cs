/*
 * Makes a festival object on the location respond to clicks. Refresh stores the click callback and
 * adds a MeshCollider to every child renderer's object. ContainsPoint then raycasts from the main
 * camera and reports a hit on any of those colliders, and Select invokes the stored callback.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Sh.Festivals
{
    public class FestivalContentObjectOnLocationClickHandler : MonoBehaviour, ISelectable
    {
        private Action _onClick;

        public void Select()
        {
            if (_onClick != null)
            {
                _onClick();
            }
        }

        /// <summary>
        /// A festival object belongs to the player's own location; it is not clickable while
        /// visiting someone else.
        /// </summary>
        public bool ShouldBeSelectedInVisit()
        {
            return false;
        }

        public bool ContainsPoint(Vector2 screenPosition)
        {
            Ray ray = Camera.main.ScreenPointToRay(screenPosition);
            RaycastHit[] hits = Physics.RaycastAll(ray);
            // RaycastAll returns every hit along the ray, so a child hidden behind other objects
            // still counts.
            return hits != null && hits.Any(hit => hit.transform.IsChildOf(transform));
        }

        public void Refresh(Action onClick)
        {
            _onClick = onClick;
            Renderer[] renderersInParent = gameObject.GetComponentsInChildren<Renderer>();
            foreach (Renderer renderer in renderersInParent)
            {
                // GetComponentsInChildren also returns a renderer on this object itself, so that
                // object gets a collider too.
                renderer.gameObject.AddComponent<MeshCollider>();
            }
        }

        GameObject ISelectable.gameObject
        {
            get
            {
                return gameObject;
            }
        }
    }
}
