/*
 * Base for shop good ids with value equality. Two ids are equal when both are null, or when they
 * share a runtime type and give the same AsString text. For example, DefaultShopGoodId(5) and
 * OfferShopGoodId(5) both return 5 from AsInt, yet they differ because their types differ. Hashing
 * uses the same string, which keeps it consistent with equality.
 */
namespace Sh
{
	/// <summary>
	/// Описывает идентификатор магазинного товара.
	/// </summary>
	public abstract class ShopGoodId
	{
		/// <summary>
		/// Идентификатор в виде числа.
		/// </summary>
		public abstract int AsInt();

		/// <summary>
		/// Идентификатор в виде строки.
		/// </summary>
		public abstract string AsString();
		
		#region Equals

		public static bool operator ==(ShopGoodId r1, ShopGoodId r2)
		{
			if (ReferenceEquals(null, r1) && ReferenceEquals(null, r2))
				return true;

			if (ReferenceEquals(null, r1) || ReferenceEquals(null, r2))
				return false;

			if (r1.GetType() != r2.GetType())
				return false;
			
			return r1.AsString() == r2.AsString();
		}

		public static bool operator !=(ShopGoodId r1, ShopGoodId r2)
		{
			return !(r1 == r2);
		}

		public override int GetHashCode()
		{
			return AsString().GetHashCode();
		}

		private bool Equals(ShopGoodId other)
		{
			return other != null && this == other;
		}
		
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((ShopGoodId) obj);
		}

		#endregion
	}
}
