/*
 * Bridges game code to Android Java classes: each method creates an AndroidJavaClass and calls one
 * static method for GDPR checks, billing, authorization or support screens. Buy is the purchase
 * entry point. It rejects a purchase while prices are not loaded or another purchase is in
 * progress, marks the purchase as started in ShopManager, then hands the SKU to Java billing.
 * GetProductsInfo sends the SKUs of all in-game purchases in one call, and GetLocalizedPrice asks
 * the Java side to format an amount.
 */
using Sh.Shop;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using System.Linq;
using UnityEngine;

namespace Sh
{
    public static class MRGSWrapper
    {
        public static void CheckGDPR()
        {
            var mrgsJavaClass = new AndroidJavaClass("com.my.hustlecastle.HustleCastleActivity");
            mrgsJavaClass.CallStatic("checkGDPR");
        }

        public static void ProcessPromoteInAppPurchase()
        {
        }
        
        /// <summary>
        /// Uses Unity's device identifier directly and makes no Java call.
        /// </summary>
        public static string GetDeviceId()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public static void GetProductsInfo()
        {
            // The AndroidSku values are joined with semicolons into one argument, so SKUs a, b and
            // c are sent as a;b;c.
            var packSkus = DiamondPrices.GetAllPurchasesInGame().Select((purchase, index) => purchase.AndroidSku);
            var skus = string.Join(";", packSkus.ToArray());
            var billingJavaClass = new AndroidJavaClass("com.my.hustlecastle.Billing");
            billingJavaClass.CallStatic("getProductsInfo", skus);
        }

        public static string GetLocalizedPrice(long amountMicros, string currencyCode)
        {
            // Skips the Java call and returns an empty string when amountMicros is zero or
            // negative or the currency code is null or empty; an amount of 1990000 micros means
            // 1.99 in that currency.
            if (amountMicros > 0 && !string.IsNullOrEmpty(currencyCode))
            {
                var billingJavaClass = new AndroidJavaClass("com.my.hustlecastle.Billing");
                return billingJavaClass.CallStatic<string>("getLocalizedPrice", amountMicros, currencyCode);
            }
            return string.Empty;
        }

        public static void Initialize()
        {
        }

        public static void Authorize(int gameId)
        {
            var authJavaClass = new AndroidJavaClass("com.my.hustlecastle.Authorization");
            authJavaClass.CallStatic("authorize", gameId);
        }

        public static void DisplayTransactionInProgressMessage()
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CantBuy.AnotheTransactionInProgress"));
        }

        #region Buy

        /// <summary>
        /// The real purchase is taken before any check. A billing metric is sent on entry, with a
        /// different value on each rejection path. DiamondPurchaseStarted runs before the Java
        /// call, so further Buy calls are rejected while DiamondPurchaseInProgress stays set.
        /// </summary>
        public static void Buy(IBuyable buyable)
        {
            var realPurchase = buyable.GetRealPurchase();

            Statistics.SendMetric(Statistics.Metric.Billing, 10);
            if (!ShopManager.IsDiamondPricesSet())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CantBuy.PricesLoading"));
                Statistics.SendMetric(Statistics.Metric.Billing, 40);
                return;
            }

            if (ShopManager.DiamondPurchaseInProgress)
            {
                DisplayTransactionInProgressMessage();
                Statistics.SendMetric(Statistics.Metric.Billing, 50);
                return;
            }
            ShopManager.DiamondPurchaseStarted(buyable);

            var billingJavaClass = new AndroidJavaClass("com.my.hustlecastle.Billing");
            billingJavaClass.CallStatic("buy", realPurchase.AndroidSku);
        }

        #endregion

        /// <summary>
        /// Resets SupportDelegate first, then opens the support screen, passing four localized
        /// texts for the Android file-permission prompts.
        /// </summary>
        public static void OpenSupport()
        {
            SupportDelegate.Reset();

            AndroidJavaClass mrgsJavaClass = new AndroidJavaClass("com.my.hustlecastle.Support");
            mrgsJavaClass.CallStatic(
                "open",
                Localization.Get("LID Android permissions header"), 
                Localization.Get("LID Android permissions get files"), 
                Localization.Get("LID Android permissions open app settings descr"),
                Localization.Get("LID Android permissions cancelled app settings"));
        }

        /// <summary>
        /// Works like OpenSupport but opens on the ticketcreate category and does not reset
        /// SupportDelegate.
        /// </summary>
        public static void OpenSupportOnMakeRequestCategory()
        {
            string category = "ticketcreate";
            AndroidJavaClass mrgsJavaClass = new AndroidJavaClass("com.my.hustlecastle.Support");
            mrgsJavaClass.CallStatic(
                "openOnCategory",
                category,
                Localization.Get("LID Android permissions header"),
                Localization.Get("LID Android permissions get files"),
                Localization.Get("LID Android permissions open app settings descr"),
                Localization.Get("LID Android permissions cancelled app settings"));
        }
    }
}
