/*
 * Holds the offer settings message read from the reader passed to SetDataReader. On first use it
 * builds a dictionary of the offers keyed by id.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh
{
	/// <summary>
	/// Сервисный класс для получения доступа к данным предложений.
	/// </summary>
	public class DataHelperOffers : IDataHelperElement
	{
		private readonly IMessageWrapper<OfferSettings> _data;
		private Dictionary<int, Offer> _offersTmp;

		public DataHelperOffers()
		{
			_data = MessagesReaderFactory.CreateForMessage(OfferSettings.DefaultInstance, 578u);
		}

		private Dictionary<int, Offer> Offers
		{
			get
			{
				// The dictionary is built once and reused, and Clear drops it so the next access
				// rebuilds it from newly read data. Duplicate offer ids make ToDictionary throw.
				if (_offersTmp == null)
				{
					_offersTmp = _data.GetMessage().OffersList.ToDictionary(e => e.Id, e => e);
				}
				return _offersTmp;
			}
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
			_offersTmp = null;
		}

		public Offer GetById(int id)
		{
			Offer offer;
			var found = Offers.TryGetValue(id, out offer);
			// A missing id is logged, and the out value's default, null, is returned.
			if (!found)
			{
				Logger.Error("DataHelperOffers.GetById no offer with id " + id);
			}
			return offer;
		}

		public IEnumerable<Offer> GetAll()
		{
			return Offers.Values;
		}
	}
}
