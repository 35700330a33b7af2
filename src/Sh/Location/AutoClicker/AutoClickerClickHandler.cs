/*
 * Makes an auto-clicker selectable on the location and links it to the shop. Init sizes a capsule
 * collider from the renderer's bounds and registers with the location's selectables. One frame
 * later it may queue a purchase-info dialog for the first visible shop good matching this
 * auto-clicker's id. That dialog appears only on the player's normal location while the contract
 * is inactive, and again only after a day-long period counted from a server time saved per account
 * and id. Selecting the clicker outside a visit with an inactive contract starts a purchase of the
 * same good.
 */
using System.Collections;
using System.Linq;
using Sh.UnityUI.Dialogs;
using UnityEngine;

namespace Sh.Location.AutoClicker
{
    public class AutoClickerClickHandler : MonoBehaviour, ISelectable
    {
        private static class AutoShowPurchaseInfoDialogStorage
        {
            /// <summary>
            /// Saved-time value that means the dialog has never been shown for this id.
            /// </summary>
            private const int WasNotDisplayedTime = -1;

            private static readonly int AutoDisplayPeriod = TimeConsts.SecondsInADay;

            private static string AutoDisplayedSharedDataKey(AutoClicker autoClicker)
            {
                return $"auto_clicker_displayed_auto_{autoClicker.Id}";
            }

            public static bool DisplayNeeded(AutoClicker autoClicker)
            {
                var time = SharedData.AccountDependent.LoadInt(AutoDisplayedSharedDataKey(autoClicker), WasNotDisplayedTime);
                // !(elapsed < period) means elapsed >= period: a time saved at 1000 makes the
                // dialog due again from 1000 plus the period.
                return autoClicker != null && !autoClicker.Contract.IsActive()
                    && Game.IsOurNormalLocation()
                    && (time == WasNotDisplayedTime || !((GameTime.ServerTime - time) < AutoDisplayPeriod));
            }

            public static void SetDisplayed(AutoClicker autoClicker)
            {
                SharedData.AccountDependent.SaveInt(AutoDisplayedSharedDataKey(autoClicker), GameTime.ServerTime);
            }
        }

        private AutoClicker _autoClicker;
        private bool _isVisit;

        public void Init(AutoClicker autoClicker)
        {
            _autoClicker = autoClicker;

            // The handler sits on the auto-clicker's own object, so this is the renderer of the
            // skeleton added earlier.
            var rendererComponent = _autoClicker.gameObject.GetComponent<Renderer>();
            var collider = gameObject.AddComponent<CapsuleCollider>();
            collider.radius = 2 * rendererComponent.bounds.size.y / 2;
            collider.height = 2 * rendererComponent.bounds.size.x;
            // Raising the center by half the height puts the capsule's bottom at the object's
            // origin.
            collider.center = new Vector3(0, collider.height / 2, 0);
            Game.Instance.Location.Selectables.Add(this);
            _isVisit = Game.IsVisitLocation();

            TryAutoShowPurchaseDialog();
        }

        private void OnDestroy()
        {
            if (Game.Instance != null)
            {
                Game.Instance.Location.Selectables.Remove(this);
            }
        }

        private void TryAutoShowPurchaseDialog()
        {
            Main.Instance.StartCoroutine(AutoShowDialog());
        }

        private IEnumerator AutoShowDialog()
        {
            // Waits one frame before checking whether the dialog is due.
            yield return null;
            if (!AutoShowPurchaseInfoDialogStorage.DisplayNeeded(_autoClicker))
            {
                yield break;
            }

            var suitableShopGood = GetSuitableShopGood();
            if (suitableShopGood == null)
            {
                yield break;
            }

            // The display time is saved inside the callback given to the dialog queue, not when
            // the dialog is queued.
            Main.Instance.GuiManager.DialogsQueue.ShowQueuedDialog<AutoClickerPurchaseInfoDialog>(dialog =>
            {
                ((AutoClickerPurchaseInfoDialog)dialog).Init(suitableShopGood);
                AutoShowPurchaseInfoDialogStorage.SetDisplayed(_autoClicker);
            });
        }

        public bool ContainsPoint(Vector2 screenPosition)
        {
            var ray = Camera.main.ScreenPointToRay(screenPosition);
            var hits = Physics.RaycastAll(ray);

            // Hits on this object or on any descendant count as a hit on the auto-clicker.
            return hits != null && hits.Any(hit => hit.transform.IsChildOf(transform));
        }

        public bool ShouldBeSelectedInVisit()
        {
            return false;
        }

        public void Select()
        {
            // Selection does nothing on a visit or while a contract is running.
            if (_isVisit || _autoClicker.Contract.IsActive())
            {
                return;
            }

            var autoClickerGood = GetSuitableShopGood();
            // With no matching good in the shop, selection does nothing.
            autoClickerGood?.TryPurchase();
        }

        private AutoClickerGoodEntity GetSuitableShopGood()
        {
            var allAutoClickerGoods = GetAllAutoClickerGoods();
            // The first match in the order of the shop's visible goods is used.
            return allAutoClickerGoods.FirstOrDefault();
        }

        private System.Collections.Generic.IList<AutoClickerGoodEntity> GetAllAutoClickerGoods()
        {
            var normalShop = ShopManager.GetShop<NormalShop>();
            var allVisibleGoods = normalShop.GetAllVisibleGoods();
            var result = new System.Collections.Generic.List<AutoClickerGoodEntity>();
            foreach (var shopGood in allVisibleGoods)
            {
                if (shopGood is AutoClickerGoodEntity autoClickerGood && autoClickerGood.GetAutoClickerData().Id == _autoClicker.Id)
                {
                    result.Add(autoClickerGood);
                }
            }

            return result;
        }

        GameObject ISelectable.gameObject => gameObject;
    }
}
