/*
 * Each new instance takes the next number from a shared static counter starting at 0, so the first
 * gets 0 and the next gets 1.
 */
namespace Sh
{
	public class GroupShopGoodId : ShopGoodId
	{
		private readonly int _id;

		private static int _maxId;

		public GroupShopGoodId()
		{
			_id = _maxId;
			_maxId++;
		}
		
		public override int AsInt()
		{
			return _id;
		}

		public override string AsString()
		{
			return "group_id_" + _id;
		}
	}
}
