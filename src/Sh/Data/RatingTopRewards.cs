/*
 * Turns top-place reward settings into contiguous place ranges, each holding its rewards, sorted
 * by range start. A setting's Place is the first place of its range. The range ends just before
 * the next setting's place, or at maxPlace for the last setting. RewardPerPlaces can also carry
 * extra rewards that are listed ahead of the default ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Settings;

namespace Sh.Data
{
	public class RatingTopRewards
	{
		private readonly List<RewardPerPlaces> _rewards; // Already Sorted in ascending order;

		public RatingTopRewards(IEnumerable<TopPlaceReward> settings, int maxPlace)
		{
			_rewards = new List<RewardPerPlaces>();
			var descending = settings.ToList();
			// Sorts by Place in ascending order; places 1, 4 and 11 with maxPlace 100 give the
			// ranges 1-3, 4-10 and 11-100.
			descending.Sort((a, b) => a.Place - b.Place);

			for (var i = 0; i < descending.Count; i++)
			{
				var currentMinPlace = descending[i].Place;

				IntRange range;
				if (i < descending.Count - 1)
				{
					range = new IntRange(currentMinPlace, descending[i + 1].Place - 1);
				}
				else
				{
					range = new IntRange(currentMinPlace, maxPlace);
				}

				_rewards.Add(new RewardPerPlaces(range, descending[i].RewardsList));
			}

			_rewards.Sort();
		}

		public ReadOnlyCollection<RewardPerPlaces> Rewards
		{
			get { return _rewards.AsReadOnly(); }
		}
	}

	public class RewardPerPlaces : IComparable<RewardPerPlaces>, IComparable
	{
		public RewardPerPlaces(IntRange places, IList<Reward> defaultRewards)
		{
			PlacesRange = places;

			DefaultRewards = defaultRewards;
		}

		#region Implementation of IComparable<in RewardPerPlaces>

		public int CompareTo(RewardPerPlaces other)
		{
			// Orders entries by the first place of their range.
			return PlacesRange.Min - other.PlacesRange.Min;
		}

		#endregion

		#region Implementation of IComparable

		public int CompareTo(object obj)
		{
			if (ReferenceEquals(null, obj)) return +1;
			if (ReferenceEquals(this, obj)) return 0;
			if (!(obj is RewardPerPlaces)) throw new ArgumentException("Object must be of type RewardPerPlaces");
			return CompareTo((RewardPerPlaces) obj);
		}

		#endregion

		public IntRange PlacesRange { get; private set; }

		private IList<Reward> DefaultRewards { get; set; }
		private IList<Reward> AdditionalRewards { get; set; }

		public void SetAdditionalRewards(IList<Reward> rewards)
		{
			AdditionalRewards = rewards;
		}

		public void RemoveAdditionalRewards()
		{
			AdditionalRewards = null;
		}

		public IList<Reward> Rewards
		{
			get
			{
				// Builds a new list on each read, with additional rewards first and then the
				// defaults.
				var result = new List<Reward>();
				if (AdditionalRewards != null)
				{
					result.AddRange(AdditionalRewards);
				}
				result.AddRange(DefaultRewards);
				return result;
			}
		}

		/// <summary>
		/// The copy keeps the range and the default rewards but not any additional rewards.
		/// </summary>
		public RewardPerPlaces Clone()
		{
			return new RewardPerPlaces(PlacesRange, DefaultRewards);
		}
	}
}
