/*
 * Relays a native load-failure message, ignoring its text, to the failure event.
 */
using UnityEngine;

namespace Sh.Ad
{
    public class AdDelegate : MonoBehaviour
    {
        public void LoadRewardedProductAdFailed(string unused) {
            AdGoogleRewardedProductsManager.LoadAdFailed();
        }
    }
}
