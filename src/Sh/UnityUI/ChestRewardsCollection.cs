using System;
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// The chest content views, one prefab a reward type, set in the inspector.
	/// </summary>
	public class ChestRewardsCollection : MonoBehaviour
	{
		[Serializable]
		public struct RewardTypeToPrefab
		{
			public Reward.Types.Type Type;
			public GameObject Prefab;
		}

		[SerializeField]
		private List<RewardTypeToPrefab> _prefabs = new List<RewardTypeToPrefab>();

		/// <summary>
		/// Null when the reward type has no view.
		/// </summary>
		public GameObject GetPrefab(Reward.Types.Type type)
		{
			foreach (var entry in _prefabs)
			{
				if (entry.Type == type)
					return entry.Prefab;
			}
			return null;
		}
	}
}
