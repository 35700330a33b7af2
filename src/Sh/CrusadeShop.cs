/*
 * Looks up the crusade shop's goods in DataHelper.Crusade on every call, using the throne room
 * grade that was last set. The grade is 0 until SetCurrentThroneRoomGrade runs, and purchases go
 * through a shared CrusadePurchaseStrategy instance.
 */
namespace Sh
{
	using Shop;
	using System.Collections.Generic;
	using JetBrains.Annotations;
	using Utils.Log;

	[UsedImplicitly]
	public class CrusadeShop : BaseShop
	{
		private int _currentThroneRoomGrade;

		public void SetCurrentThroneRoomGrade(int throneRoomGrade)
		{
			_currentThroneRoomGrade = throneRoomGrade;
		}

		public AdditionalShopWrapper GetWrapper()
		{
			return DataHelper.Crusade.GetShop(_currentThroneRoomGrade);
		}

		public override List<IShopGoodEntity> GetShopGoods()
		{
			return DataHelper.Crusade.GetShop(_currentThroneRoomGrade).GetAllShopGoods();
		}

		public override IPurchaseStrategy CreateSimpleStrategy()
		{
			return CrusadePurchaseStrategy.Instance;
		}
	}
}
