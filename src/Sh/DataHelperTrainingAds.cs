/*
 * Looks up training-ads settings in a repeated settings collection, either by trained stat or by
 * ad placement name. Each lookup scans the collection in order and returns the first match, or
 * null (false for HasTrainAdsSettings) when nothing matches.
 */
using Sh.Settings;
using JetBrains.Annotations;

namespace Sh
{
	public class DataHelperTrainingAds : IDataHelperElement
	{
		private readonly IMessagesCollection<TrainingAdsSettings> _data;

		public DataHelperTrainingAds()
		{
			_data = MessagesReaderFactory.CreateForRepeated(TrainingAdsSettings.DefaultInstance, 746u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
		}
		
		public bool HasTrainAdsSettings(UnitStat stat)
		{
			foreach (var trainSettings in _data.GetCollection())
			{
				if (trainSettings.TrainedStat == stat)
				{
					return true;
				}
			}
			
			return false;
		}
		
		public TrainingAdsSettings GetTrainAdsSettings(UnitStat stat)
		{
			foreach (var trainSettings in _data.GetCollection())
			{
				if (trainSettings.TrainedStat == stat)
				{
					return trainSettings;
				}
			}
			
			return null;
		}
		
		public TrainingAdsSettings GetTrainAdsSettingsByPlacement(string placement)
		{
			foreach (var training in _data.GetCollection())
			{
				// Placement names are compared with string ==, which is ordinal and
				// case-sensitive.
				if (training.AdsPlacement == placement)
				{
					return training;
				}
			}
			
			return null;
		}
	}
}
