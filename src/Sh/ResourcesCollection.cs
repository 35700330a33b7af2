/*
 * Maps each resource type to an integer amount, with arithmetic, comparisons, and conversion to
 * and from Resources data and rewards. The indexer reads missing types as zero, but Contains and
 * Count see only stored keys. A type set to zero therefore still counts as present. Operators
 * build new collections and leave their operands unchanged, while Clamp and Remove change the
 * collection in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using Resources = Sh.Settings.Resources;

namespace Sh
{
	public class ResourcesCollection : IEnumerable<KeyValuePair<ResourceType, int>>
	{
		private readonly Dictionary<ResourceType, int> _data = new Dictionary<ResourceType, int>(new ResourceTypeComparer());

		public ResourcesCollection(ResourceType type, int value)
		{
			this[type] = value;
		}

		public ResourcesCollection(params KeyValuePair<ResourceType, int>[] resources)
		{
			foreach (var item in resources) {
				// Repeated types are summed through the indexer: the same type given with 5 and
				// then 3 ends at 8.
				this[item.Key] += item.Value;
			}
		}

		public ResourcesCollection(Resources resources)
		{
			foreach (var value in resources.ValuesList) {
				this[value.Type] += value.Value;
			}
		}

		public static ResourcesCollection CreateEmpty()
		{
			// Calls the params constructor with no arguments, so the map starts empty.
			return new ResourcesCollection();
		}

		public bool Contains(ResourceType resourceType)
		{
			return _data.ContainsKey(resourceType);
		}

		public static ResourcesCollection operator -(ResourcesCollection a)
		{
			var collection = new ResourcesCollection();
			foreach (var key in a._data.Keys) {
				collection[key] = -a._data[key];
			}
			return collection;
		}

		public static ResourcesCollection operator +(ResourcesCollection a, ResourcesCollection b)
		{
			var collection = new ResourcesCollection();
			foreach (var key in a._data.Keys) {
				collection[key] = a._data[key];
			}
			foreach (var key in b._data.Keys) {
				// The result holds the union of keys: keys found in both are summed, and keys only
				// in b are copied.
				if (collection._data.ContainsKey(key)) {
					collection[key] += b._data[key];
				} else {
					collection[key] = b._data[key];
				}
			}
			return collection;
		}

		public static ResourcesCollection operator -(ResourcesCollection a, ResourcesCollection b)
		{
			var collection = new ResourcesCollection();
			foreach (var key in a._data.Keys) {
				collection[key] = a._data[key];
			}
			foreach (var key in b._data.Keys) {
				if (collection._data.ContainsKey(key)) {
					collection[key] -= b._data[key];
				} else {
					// Keys only in b are negated, so {x:5} - {y:2} gives {x:5, y:-2}.
					collection[key] = -b._data[key];
				}
			}
			return collection;
		}

		public static ResourcesCollection operator*(ResourcesCollection res, int multiplier)
		{
			var result = new ResourcesCollection();
			foreach (var item in res._data) {
				result[item.Key] = item.Value * multiplier;
			}
			return result;
		}

		public ResourcesCollection Multiply(float value)
		{
			var result = new ResourcesCollection();
			foreach (var item in _data) {
				// Each amount is scaled and then floored toward negative infinity: 7 * 0.5 gives
				// 3, and -7 * 0.5 gives -4.
				result._data[item.Key] = Mathf.FloorToInt(item.Value * value);
			}
			return result;
		}

		public int Opt(ResourceType type, int defaultValue = 0)
		{
			return _data.ContainsKey(type) ? _data[type] : defaultValue;
		}

		public int this[ResourceType type]
		{
			// Reading a missing key returns 0 and does not add it. The setter stores the key even
			// when the value is 0.
			get { return _data.ContainsKey(type) ? _data[type] : 0; }
			set { _data[type] = value; }
		}

		public IEnumerator<KeyValuePair<ResourceType, int>> GetEnumerator()
		{
			return _data.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public static ResourcesCollection CreateFromData(Resources resources)
		{
			var collection = new ResourcesCollection();
			collection.FromData(resources);
			return collection;
		}

		private void FromData(Resources resources)
		{
			// A null or empty Resources leaves the collection empty, and repeated types are
			// summed.
			if (resources == null) {
				return;
			}
			if (resources.ValuesNullOrEmpty) {
				return;
			}
			foreach (var item in resources.ValuesList) {
				if (_data.ContainsKey(item.Type)) {
					_data[item.Type] += item.Value;
				} else {
					_data[item.Type] = item.Value;
				}
			}
		}

		public Resources ToData()
		{
			var list = new List<Resources.Types.ResourceValue>();
			foreach (var item in _data) {
				list.Add(new Resources.Types.ResourceValue(item.Key, item.Value, null));
			}
			return new Resources(list);
		}

		public int Count
		{
			get
			{
				return _data.Count;
			}
		}

		public void Clamp(ResourcesCollection maxResources)
		{
			// Only types present in both collections are clamped, to the range 0 to the max. Types
			// missing from maxResources stay unbounded.
			foreach (var item in maxResources._data) {
				if (_data.ContainsKey(item.Key)) {
					_data[item.Key] = Mathf.Clamp(_data[item.Key], 0, item.Value);
				}
			}
		}

		public override string ToString()
		{
			var result = new StringBuilder(string.Empty);
			foreach (var pair in _data) {
				// Zero amounts are skipped, and each entry is written as the localized name, ": ",
				// the amount, then ";".
				if (pair.Value != 0) {
					result.Append(Localization.Get(DataHelper.GetResourceDescription(pair.Key).Name)).
						Append(": ").Append(pair.Value).Append(";");
				}
			}
			return result.ToString();
		}

		public string ToString(string delimiter)
		{
			// Uses the same format as ToString(), but with the given delimiter, which also follows
			// the last entry.
			var result = string.Empty;
			foreach (var pair in _data) {
				if (pair.Value != 0) {
					result += Localization.Get(DataHelper.GetResourceDescription(pair.Key).Name) + ": " + pair.Value + delimiter;
				}
			}
			return result;
		}

		public bool IsEmpty()
		{
			// An empty collection also counts as empty, because All over no entries is true.
			return _data.All(pair => pair.Value == 0);
		}

		public ResourcesCollection Clone()
		{
			var resColl = new ResourcesCollection();
			foreach (var item in this) {
				resColl[item.Key] = item.Value;
			}
			return resColl;
		}

		public ResourcesCollection Invert()
		{
			var resColl = new ResourcesCollection();
			foreach (var item in this) {
				resColl[item.Key] = -item.Value;
			}
			return resColl;
		}

		public static bool operator >(ResourcesCollection a, ResourcesCollection b)
		{
			// Every type in b must be present in a with a strictly greater amount. Types only in a
			// are ignored, and an empty b makes this true.
			return b.All(pair => a.Contains(pair.Key) && a[pair.Key] > pair.Value);
		}

		public static bool operator <(ResourcesCollection a, ResourcesCollection b)
		{
			// A type missing from a passes, so an empty collection is less than any b.
			return b.All(pair => !a.Contains(pair.Key) || a[pair.Key] < pair.Value);
		}

		public static bool operator >=(ResourcesCollection a, ResourcesCollection b)
		{
			return b.All(pair => a.Contains(pair.Key) && a[pair.Key] >= pair.Value);
		}

		public static bool operator <=(ResourcesCollection a, ResourcesCollection b)
		{
			return b.All(pair => !a.Contains(pair.Key) || a[pair.Key] <= pair.Value);
		}

		public void Remove(ResourceType type)
		{
			if (_data.ContainsKey(type)) {
				_data.Remove(type);
			}
		}

		public Reward AsReward()
		{
			var data = new List<Resources.Types.ResourceValue>();
			foreach (var item in _data) {
				data.Add(new Resources.Types.ResourceValue(item.Key, item.Value, null));
			}
			var resourceReward = new ResourcesReward(new Resources(data));
			var reward = new Reward(Reward.Types.Type.RESOURCES_REWARD);
			reward.SetExtension(ResourcesReward.Ext, resourceReward);
			return reward;
		}
	}
}
