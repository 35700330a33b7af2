/*
 * Wraps a Java helper class through Unity's AndroidJavaClass, exposing availability checks and
 * SKU-based show, preload and cancel commands, each building a new class handle per call. Native
 * load failures relayed by AdDelegate are rebroadcast through OnLoadAdFailed.
 */
using System;
using UnityEngine;
using Sh.ServerInteraction;

namespace Sh.Ad
{
    public static class AdGoogleRewardedProductsManager
    {
        public static event System.Action OnLoadAdFailed;
        /// <summary>
        /// Raising this with no subscribers does nothing, because of the null-conditional invoke.
        /// </summary>
        public static void LoadAdFailed() {
            OnLoadAdFailed?.Invoke();
        }

        /// <summary>
        /// Both guards run before the Java call, so off Android or before diamond prices are set it
        /// returns false without touching Java.
        /// </summary>
        public static bool IsContentAvailable() {
            if (DeviceUtils.GetPlatform() != PlatformType.ANDROID_PLATFORM) {
                return false;
            }

            if (!ShopManager.IsDiamondPricesSet()) {
                return false;
            }

            AndroidJavaClass googleRewardedProductsAndroidImplClass = new AndroidJavaClass("com.my.hustlecastle.GoogleRewardedProductsHelper");
            return googleRewardedProductsAndroidImplClass.CallStatic<bool>("canShow");
        }

        /// <summary>
        /// Checks only the diamond-price guard before asking Java whether content is available and
        /// already preloaded.
        /// </summary>
        public static bool IsContentAvailableAndPreloaded() {
            if (!ShopManager.IsDiamondPricesSet()) {
                return false;
            }

            AndroidJavaClass googleRewardedProductsAndroidImplClass = new AndroidJavaClass("com.my.hustlecastle.GoogleRewardedProductsHelper");
            return googleRewardedProductsAndroidImplClass.CallStatic<bool>("isAvailableAndPreloaded");
        }

        /// <summary>
        /// The SKU is passed straight through to the matching static Java method.
        /// </summary>
        public static void ShowContent(string sku) {
            AndroidJavaClass googleRewardedProductsAndroidImplClass = new AndroidJavaClass("com.my.hustlecastle.GoogleRewardedProductsHelper");
            googleRewardedProductsAndroidImplClass.CallStatic("show", sku);
        }

        public static void PreloadContent(string sku) {
            AndroidJavaClass googleRewardedProductsAndroidImplClass = new AndroidJavaClass("com.my.hustlecastle.GoogleRewardedProductsHelper");
            googleRewardedProductsAndroidImplClass.CallStatic("preload", sku);
        }

        public static void PreloadAndShowContent(string sku) {
            AndroidJavaClass googleRewardedProductsAndroidImplClass = new AndroidJavaClass("com.my.hustlecastle.GoogleRewardedProductsHelper");
            googleRewardedProductsAndroidImplClass.CallStatic("preloadAndShow", sku);
        }

        /// <summary>
        /// Unlike the other commands, cancel passes no SKU to Java.
        /// </summary>
        public static void CancelShow() {
            AndroidJavaClass googleRewardedProductsAndroidImplClass = new AndroidJavaClass("com.my.hustlecastle.GoogleRewardedProductsHelper");
            googleRewardedProductsAndroidImplClass.CallStatic("cancelShow");
        }
    }
}
