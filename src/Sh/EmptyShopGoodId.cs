/*
 * Null-object id: one lazily created shared instance that reports 0 and fixed text, so all empty
 * ids compare equal.
 */
namespace Sh
{
	public class EmptyShopGoodId : ShopGoodId
	{
		private static EmptyShopGoodId _instance;

		private EmptyShopGoodId()
		{
		}

		public static ShopGoodId Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new EmptyShopGoodId();
				}

				return _instance;
			}
		}

		public override int AsInt()
		{
			return 0;
		}

		public override string AsString()
		{
			return "empty_id";
		}
	}
}
