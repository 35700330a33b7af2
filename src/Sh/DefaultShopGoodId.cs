namespace Sh
{
	/// <summary>
	/// Идентификатор не должен генерироваться из этого класса: нарушится логика работы.
	/// </summary>
	public class DefaultShopGoodId : ShopGoodId
	{
		private readonly int _id;

		/// <summary>
		/// The number is kept as given; its string form is just the number, for example 42 gives
		/// "42".
		/// </summary>
		public DefaultShopGoodId(int id)
		{
			_id = id;
		}
		
		public override int AsInt()
		{
			return _id;
		}

		public override string AsString()
		{
			return _id.ToString();
		}
	}
}
