/*
 * Gives one entry point to the global shop data helpers. The constructor creates the coop helper
 * and registers it in a list. SetDataReader, Clear and GetShop work across that list, and
 * GetCoopShop returns the coop instance directly.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.Shop;
using Sh.Utils.Log;

namespace Sh.Data
{
	public class DataHelperGlobalShop : IDataHelperElement
	{
		private readonly DataHelperGlobalShopCoop _coop;

		private readonly List<IDataHelperGlobalShop> _allShops;

		public DataHelperGlobalShop ()
		{
			_coop = new DataHelperGlobalShopCoop();
			_allShops = new List<IDataHelperGlobalShop> { _coop };
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			foreach (var shop in _allShops)
			{
				shop.SetDataReader(reader);
			}
		}

		public void Clear()
		{
			foreach (var shop in _allShops)
			{
				shop.Clear();
			}
		}

		[CanBeNull]
		public IDataHelperGlobalShop GetShop(int id)
		{
			foreach (var shop in _allShops)
			{
				if (shop.GetShopId() == id)
				{
					return shop;
				}
			}
			// This is reached only when no registered shop reports the id. The miss is logged, and
			// callers must handle the null result.
			Logger.ErrorFormat("GlobalShop {0} not found!", id);
			return null;
		}

		public DataHelperGlobalShopCoop GetCoopShop()
		{
			return _coop;
		}
	}
}
