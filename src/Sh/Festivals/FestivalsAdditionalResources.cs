using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace Sh.Festivals
{
	/// <summary>
	/// Festival currency that running festivals add to tourney, portal and crusade rewards. The
	/// amounts depend on the player's throne grade, read when the rewards are asked for.
	/// </summary>
	public static class FestivalsAdditionalResources
	{
		private static readonly List<CurrencyDropFestivalContent> Drops = new List<CurrencyDropFestivalContent>();

		public static void Add(CurrencyDropFestivalContent drop)
		{
			if (!Drops.Contains(drop))
			{
				Drops.Add(drop);
			}
		}

		public static void Remove(CurrencyDropFestivalContent drop)
		{
			Drops.Remove(drop);
		}

		public static void Clear()
		{
			Drops.Clear();
		}

		/// <summary>
		/// By throne grade, then by place.
		/// </summary>
		public static Dictionary<int, Dictionary<int, List<Reward>>> AdditionalTourneyRewards
		{
			get
			{
				var result = new Dictionary<int, Dictionary<int, List<Reward>>>();
				foreach (var drop in Drops)
				{
					foreach (var settings in drop.TourneyDropSettingsList)
					{
						Dictionary<int, List<Reward>> byPlace;
						if (!result.TryGetValue(settings.Throne, out byPlace))
						{
							byPlace = new Dictionary<int, List<Reward>>();
							result[settings.Throne] = byPlace;
						}
						AddAmounts(byPlace, drop.ResourceType, settings.AmountByPlaceList);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// By portal level, for the player's throne grade.
		/// </summary>
		public static Dictionary<int, List<Reward>> AdditionalPortalRewards
		{
			get
			{
				var result = new Dictionary<int, List<Reward>>();
				var throne = GetThroneGrade();
				foreach (var drop in Drops)
				{
					foreach (var settings in drop.PortalDropSettingsList.Where(item => item.Throne == throne))
					{
						AddAmounts(result, drop.ResourceType, settings.AmountByLevelList);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// One pack a crusade battle, in battle order (the first battle at index 0), for the
		/// player's throne grade; null without any crusade drop.
		/// </summary>
		public static IList<RewardPack> AdditionalCrusadeRewards
		{
			get
			{
				var byWave = new Dictionary<int, List<Reward>>();
				var throne = GetThroneGrade();
				foreach (var drop in Drops)
				{
					foreach (var settings in drop.CrusadeDropSettingsList.Where(item => item.Throne == throne))
					{
						AddAmounts(byWave, drop.ResourceType, settings.AmountByWaveNumList);
					}
				}
				if (byWave.Count == 0)
				{
					return null;
				}
				var packs = new List<RewardPack>();
				for (var wave = 1; wave <= byWave.Keys.Max(); wave++)
				{
					List<Reward> rewards;
					var elements = byWave.TryGetValue(wave, out rewards)
						? rewards.Select(reward => new RewardElement(null, null, null, reward)).ToList()
						: new List<RewardElement>();
					packs.Add(new RewardPack(elements));
				}
				return packs;
			}
		}

		private static void AddAmounts(Dictionary<int, List<Reward>> target, ResourceType resourceType, IEnumerable<CurrencyDropFestivalContent.Types.IndexedAmount> amounts)
		{
			foreach (var amount in amounts)
			{
				List<Reward> rewards;
				if (!target.TryGetValue(amount.Index, out rewards))
				{
					rewards = new List<Reward>();
					target[amount.Index] = rewards;
				}
				var resources = new Resources(new List<Resources.Types.ResourceValue> { new Resources.Types.ResourceValue(resourceType, amount.Amount) });
				rewards.Add(RewardsManager.CreateResourceReward(resources));
			}
		}

		private static int GetThroneGrade()
		{
			return Main.Instance.Session.Owner.ThroneRoomGrade;
		}
	}

	/// <summary>
	/// Festival currency dropping as an extra reward of tourneys, portal levels and crusade battles
	/// while the content runs.
	/// </summary>
	public class FestivalContentCurrencyDropProvider : IFestivalContentProvider
	{
		private CurrencyDropFestivalContent _content;

		public void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime)
		{
			_content = festivalContent.GetExtension(CurrencyDropFestivalContent.Ext);
			FestivalsAdditionalResources.Add(_content);
		}

		public void SwitchOffByTime(FestivalContent data, int festivalId)
		{
			FestivalsAdditionalResources.Remove(_content);
		}

		public void EndFestivalContent(FestivalContent festivalContent, int festivalId)
		{
			FestivalsAdditionalResources.Remove(_content);
		}

		public void UpdateGameTime()
		{
		}

		public bool ContentApplicableFor(Sh.ServerInteraction.FestivalContentState state)
		{
			return false;
		}

		public void UpdateFromState(Sh.ServerInteraction.FestivalContentState state, FestivalContent data, int festivalId)
		{
		}

		public void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId)
		{
		}

		public void AfterFestivalInited(FestivalContent festivalContent, IFestivalContentBinderContext context)
		{
		}
	}
}
