/*
 * Holds the store identifiers and USD price of a real-money purchase, built from purchase settings
 * or from a diamond's SKU info. Equality and hashing use only GetSku, which returns the Android
 * SKU.
 */
using Sh.Settings;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace Sh
{
	public class RealPurchase
	{
		public readonly string AndroidSku;
		public readonly string IosSku;
		public readonly string SteamSku;
		public readonly float PriceUsd;

		public RealPurchase(string androidSku, string iOsSku, string steamSku, float priceUsd)
		{
			AndroidSku = androidSku;
			IosSku = iOsSku;
			PriceUsd = priceUsd;
			SteamSku = steamSku;
		}

		public RealPurchase(Sh.Settings.RealPurchase purchaseSettings) : this(purchaseSettings.AndroidSku, purchaseSettings.IosSku, purchaseSettings.SteamSku, purchaseSettings.PriceUSD)
		{
		}

		public RealPurchase(Diamond diamond) : this(diamond.SkusInfo)
		{
		}

		public string GetSku()
		{
			return AndroidSku;
		}

		public override int GetHashCode()
		{
			var sku = GetSku();
			// A null or empty SKU hashes to 0.
			return !string.IsNullOrEmpty(sku) ? sku.GetHashCode() : 0;
		}

		public override bool Equals(object obj)
		{
			var other = obj as RealPurchase;
			if (other == null)
			{
				return false;
			}

			// Two purchases are equal when their Android SKUs match; the other store SKUs and
			// price are not compared.
			return other.GetSku().Equals(GetSku());
		}
	}
}
