using System.Linq;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh
{
    public class MerchantClickHandler : MonoBehaviour, ISelectable
    {
        public void Refresh()
        {
            Renderer rend = gameObject.GetComponent<Renderer>();

            // Each call adds another collider; sizes come from the renderer bounds, e.g. bounds 3
            // high and 2 wide give radius 3 and height 4.
            CapsuleCollider col = gameObject.AddComponent<CapsuleCollider>();

            col.radius = 2.0f * rend.bounds.size.y / 2f;
            col.height = 2.0f * rend.bounds.size.x;
            // Centre raised half the height so the capsule sits on the figure's base.
            col.center = new Vector3(0f, col.height / 2f, 0f);

            Game.Instance.Location.Selectables.Add(this);
        }

        private void OnDestroy()
        {
            // The game may already be gone during scene teardown.
            if (Game.Instance != null)
            {
                Game.Instance.Location.Selectables.Remove(this);
            }
        }

        public void Select()
        {
            Main.Instance.GuiManager.ShowDialog<MerchantPurchaseDialog>();
        }

        /// <summary>
        /// The merchant trades only with the location's owner.
        /// </summary>
        public bool ShouldBeSelectedInVisit()
        {
            return false;
        }

        public bool ContainsPoint(Vector2 screenPosition)
        {
            Ray ray = Camera.main.ScreenPointToRay(screenPosition);
            RaycastHit[] hits = Physics.RaycastAll(ray);
            // Any hit on this object or a child counts as a touch.
            return hits != null && hits.Any(hit => hit.transform.IsChildOf(transform));
        }

        GameObject ISelectable.gameObject
        {
            get
            {
                return base.gameObject;
            }
        }
    }
}
