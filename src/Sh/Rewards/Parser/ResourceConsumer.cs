/*
 * Records the set of resource types found in the RESOURCES_REWARD entries of a pack, and GetResult
 * expects exactly one distinct type.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using System.Collections.Generic;
using System.Linq;

namespace Sh.Rewards.Parser
{
	public class ResourceConsumer : IRewardPackConsumer
	{
		private readonly HashSet<ResourceType> _result = new HashSet<ResourceType>();

		public ResourceType GetResult()
		{
			// Zero or several distinct types are logged as an error. With none, GOLD is returned;
			// with several, First() on the HashSet picks one in unspecified order. Two GOLD
			// entries form one set member and log nothing.
			if (_result.Count != 1)
			{
				Logger.Error("Wrong random resource reward pack. Only one resource type expected!");
			}
			return _result.Count > 0 ? _result.First() : ResourceType.GOLD;
		}

		public bool IsSuitableReward(Reward reward)
		{
			return reward.Type == Reward.Types.Type.RESOURCES_REWARD;
		}

		public void AddReward(Reward reward, out bool shouldBreakRecursion)
		{
			ResourcesReward resourcesExtension = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
			foreach(var resource in resourcesExtension.Resources.ValuesList)
			{
				// The set collapses repeated types, and the walk is never stopped.
				_result.Add(resource.Type);
			}
			
			shouldBreakRecursion = false;
		}
	}
}
