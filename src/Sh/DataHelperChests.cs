/*
 * Serves chest definitions and per-chest reward info from two dictionaries keyed by id, each read
 * with its own field id. SetDataReader and Clear act on both together, while PreloadRange touches
 * only the chest dictionary. Getters log and return null on a miss, and the Has methods check
 * without logging.
 */
using System.Collections.Generic;
using Sh.Utils.Log;
using Sh.Settings;

namespace Sh
{
	public class DataHelperChests : IDataHelperElement
	{
		private readonly IMessagesDictionary<Chest> _data;
		private readonly IMessagesDictionary<ChestRewardInfo> _chestRewardInfo;

		public DataHelperChests()
		{
			_data = MessagesReaderFactory.CreateForRepeatedWithId(Chest.DefaultInstance, 362u);
			_chestRewardInfo = MessagesReaderFactory.CreateForRepeatedWithId(ChestRewardInfo.DefaultInstance, 1002u);
		}

		/// <summary>
		/// Both dictionaries read from the same reader, each using its own field id.
		/// </summary>
		public void SetDataReader(LazyCodedInputStreamReader reader) 
		{
			_data.SetDataReader(reader); 
			_chestRewardInfo.SetDataReader(reader);
		}

		public void Clear() 
		{ 
			_data.Clear();
			_chestRewardInfo.Clear();
		}

		public void PreloadRange(List<int> ids)
		{
			// Only the chest dictionary is preloaded, and reward info is left untouched.
			_data.PreloadRange(ids);
		}

		public bool HasChest(int id)
		{
			return _data.ContainsKey(id);
		}

		public Chest GetChest(int id)
		{
			Chest chest;
			if (!_data.TryGetValue(id, out chest))
			{
				Logger.Error("No chest " + id);
				// A missing chest returns null. Use HasChest first to avoid the error log.
				return null;
			}

			return chest;
		}

		public bool HasChestRewardInfo(int chestId)
		{
			return _chestRewardInfo.ContainsKey(chestId);
		}
		
		public ChestRewardInfo GetChestRewardInfo(int chestId)
		{
			ChestRewardInfo chestPreset;
			if (!_chestRewardInfo.TryGetValue(chestId, out chestPreset))
			{
				Logger.Error("No chestRewardInfo for chestId " + chestId);
				// As with GetChest, a miss returns null, and calling HasChestRewardInfo first
				// avoids the error log.
				return null;
			}

			return chestPreset;
		}
	}
}
