/*
 * Answers trophy and pedestal queries from one settings message read through a shared reader. Both
 * lists are fetched from the message on every access, and id lookups scan them in order.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Data
{
	public class DataHelperTrophy : IDataHelperElement
	{
		readonly IMessageWrapper<TrophySettings> _data;

		public DataHelperTrophy()
		{
			_data = MessagesReaderFactory.CreateForMessage(TrophySettings.DefaultInstance, 618);
		}

		private IList<Settings.Trophy> Trophies
		{
			get { return _data.GetMessage().TrophiesList; }
		}

		private IList<Pedestal> Pedestals
		{
			get { return _data.GetMessage().PedestalsList; }
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
		}

		public IList<Pedestal> GetPedestals()
		{
			return Pedestals;
		}

		public Pedestal GetPedestalById(int id)
		{
			// Enumerable.First throws InvalidOperationException when no pedestal has the id,
			// unlike GetTrophyById, which logs a warning and returns null.
			return Pedestals.First(p => p.Id == id);
		}
		
		public bool TrophyExists(int id)
		{
			return Trophies.Any(t => t.Id == id);
		}

		public Settings.Trophy GetTrophyById(int id)
		{
			var result = Trophies.FirstOrDefault(trophy => trophy.Id == id);
			if (result == null)
			{
				Logger.WarningFormat("DataHelperTrophy.GetTrophyById no trophy with id: {0}", id);
				return null;
			}
			return result;
		}

		public IList<Settings.Trophy> GetAllTrophies()
		{
			return Trophies;
		}

		/// <summary>
		/// Only ids 2 and 6 return true; the answer comes from these constants, not from the loaded
		/// data.
		/// </summary>
		public bool IsShieldPedestal(int pedestalId)
		{
			return pedestalId == 2 || pedestalId == 6;
		}
	}

}
