/*
 * A resource slot variant. The base multiplier setup fills the counter and the multiplier label,
 * and then this class swaps the icon for a soul- or ether-specific sprite. For any other resource
 * type it logs an error and leaves the icon unchanged.
 */
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI
{
	public class ResourceMultiplierRewardSlot : ResourceRewardSlot
	{
		[SerializeField] private Sprite _soulModifierSprite;
		[SerializeField] private Sprite _etherMultiplierSprite;
		
		public override void InitAsMultiplier(ResourceType type, int resourceValue, float multiplier)
		{
			base.InitAsMultiplier(type, resourceValue, multiplier);
			
			switch (type)
			{
				case ResourceType.SOUL:
					SetIcon(_soulModifierSprite);
					break;  
				case ResourceType.ETHER:
					SetIcon(_etherMultiplierSprite);
					break;
				default:
					Log.Logger.Error("Unknown multiplier type: " + type);	
					break;
			}
		}
	}
}
