/*
 * Stores rotated slots as RotatedGood entries held in two lists over the same objects. _data keeps
 * insertion order for positional access, and _sortedData keeps the entries ordered by good id for
 * binary search. Lookups fill a reusable matcher entry with the good, so only its id decides the
 * match. A caller that changes an entry's good through the positional indexer must call SortById
 * afterwards, or id lookups can miss.
 */
namespace Sh
{
	using System.Collections.Generic;
	using Data;

	public class RotatedGood
	{
		public RotatedGood(IShopGoodEntity shopGood, int cooldownFinishTime)
		{
			Refresh(shopGood, cooldownFinishTime);
		}

		public IShopGoodEntity ShopGood { get; private set; }

		public int CooldownFinishTime { get; private set; }

		/// <summary>
		/// Set once the cooldown has run out and new state was requested; Refresh clears it again.
		/// </summary>
		public bool IsWaitingForRefresh { get; private set; }

		public void Refresh(IShopGoodEntity shopGood, int cooldownFinishTime)
		{
			ShopGood = shopGood;
			CooldownFinishTime = cooldownFinishTime;
			IsWaitingForRefresh = false;
		}

		public void SetWaitingForRefresh()
		{
			IsWaitingForRefresh = true;
		}
	}

	public class RotatedGoodsCollection
	{
		public class Comparer : IComparer<RotatedGood>
		{
			public int Compare(RotatedGood x, RotatedGood y)
			{
				if (x == null || y == null)
				{
					return 0;
				}
				// Orders entries by ascending id; for example, ids 5 and 9 give -4, so 5 comes
				// first.
				return x.ShopGood.GetId().AsInt() - y.ShopGood.GetId().AsInt();
			}
		}
		private readonly List<RotatedGood> _data = new List<RotatedGood>();
		private readonly List<RotatedGood> _sortedData = new List<RotatedGood>();
		private readonly Comparer _comparer = new Comparer();
		private readonly RotatedGood _matcher = new RotatedGood(null, 0);
		private readonly FakeShopGoodForSearchById _shopGoodMatcher = new FakeShopGoodForSearchById();

		public RotatedGoodsCollection()
		{
		}

		public int Count
		{
			get { return _sortedData.Count; }
		}

		public int this[IShopGoodEntity shopGood]
		{
			get
			{
				_matcher.Refresh(shopGood, 0);
				var index = _sortedData.BinarySearch(_matcher, _comparer);
				// A good with no slot reads as a finish time of 0.
				return index >= 0 ? _sortedData[index].CooldownFinishTime : 0;
			}
			set
			{
				_matcher.Refresh(shopGood, 0);
				var index = _sortedData.BinarySearch(_matcher, _comparer);
				// An unknown good is added to both lists, and the sorted list is re-sorted. A
				// known good is updated in place and keeps its slot position in _data.
				if (index < 0)
				{
					var newItem = new RotatedGood(shopGood, value);
					_data.Add(newItem);
					_sortedData.Add(newItem);
					_sortedData.Sort(_comparer);
				}
				else
				{
					var item = _sortedData[index];
					item.Refresh(shopGood, value);
				}
			}
		}

		public bool TryGetValue(IShopGoodEntity shopGood, out int result)
		{
			_matcher.Refresh(shopGood, 0);
			var index = _sortedData.BinarySearch(_matcher, _comparer);
			result = index >= 0 ? _sortedData[index].CooldownFinishTime : 0;
			return index >= 0;
		}

		public RotatedGood this[int index]
		{
			get { return _data[index]; }
		}

		/// <summary>
		/// Re-sorts the id lookup after a slot's entry was refreshed in place with another good.
		/// </summary>
		public void SortById()
		{
			_sortedData.Sort(_comparer);
		}

		public bool Contains(int shopGoodId)
		{
			_shopGoodMatcher.SetId(shopGoodId);
			_matcher.Refresh(_shopGoodMatcher, 0);
			return _sortedData.BinarySearch(_matcher, _comparer) >= 0;
		}

		public void Clear()
		{
			_data.Clear();
			_sortedData.Clear();
		}
	}
}
