/*
 * Displays a random visual reward. It reads the RandomVisualReward extension from the reward,
 * colours the slot by the reward's rarity, and picks the icon whose serialized type maps to the
 * reward's type. It also shows an optional badge sticker. Clicking the slot opens the general
 * reward dialog for the stored reward.
 */
using System;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI
{
	public class RandomVisualRewardSlot : BaseRewardSlot
	{
		[SerializeField] 
		private Image _rareBackground;
		
		[SerializeField]
		private Image _icon;
		
		[SerializeField]
		private IconByType[] _sprites;
		
		[SerializeField]
		private Image _stickerIcon;

		[Serializable]
		public enum RandomVisualRewardType
		{
			Equipment,
			Gemstone
		}
		
		/// <summary>
		/// An inspector entry that pairs a sprite with the local enum. GetRewardType translates the
		/// enum to the server-side type so Init can match entries against the reward.
		/// </summary>
		[Serializable]
		public class IconByType 
		{
			[SerializeField]
			private Sprite _sprite;
			
			[SerializeField]
			private RandomVisualRewardType _type;
			
			public Sprite GetSprite()
			{
				return _sprite;
			}
			
			public RandomVisualReward.Types.Type GetRewardType()
			{
				switch (_type)
				{
					case RandomVisualRewardType.Equipment:
						return RandomVisualReward.Types.Type.EQUIPMENT_VISUAL_REWARD;
					case RandomVisualRewardType.Gemstone:
						return RandomVisualReward.Types.Type.GEMSTONE_VISUAL_REWARD;
					default:
						// Reached only for an enum value outside the two members. That would also
						// abort the lookup in Init, because Init calls this method for each entry.
						throw new ArgumentOutOfRangeException();
				}
			}
		}
		
		private Reward _reward;

		public void Init(Reward reward)
		{
			_reward = reward;
			RandomVisualReward visualReward = _reward.GetExtension<RandomVisualReward>(RandomVisualReward.Ext); 
			GenerateBackground(SlotColorType.Reward, visualReward.Rarity);
			_rareBackground.color = RarityColors.InventoryItem[visualReward.Rarity];
			
			// Takes the first matching entry, so later duplicates are ignored. When nothing
			// matches, Init logs and returns early, and the icon, the type tint and the sticker
			// keep their previous state.
			var iconByType = _sprites.FirstOrDefault(item => item.GetRewardType() == visualReward.Type);
			if (iconByType == null)
			{
				Log.Logger.Error( "can't find icon for reward type" +  visualReward.Type);
				return;
			}
			
			_icon.sprite = iconByType.GetSprite();
			
			// This must run after _rareBackground.color is assigned, because the equipment case
			// copies that colour onto the icon.
			CutsomizeByType(visualReward.Type);

			var needShowSticker = visualReward.BadgeIcon != null;
			// The sticker's active state is set on every call, so a null BadgeIcon always hides
			// it.
			_stickerIcon.gameObject.SetActive(needShowSticker);
			if (needShowSticker)
			{
				_stickerIcon.sprite = Main.Instance.SpriteStorages.SlotStickerSprites.GetSprite(visualReward.BadgeIcon);
				_stickerIcon.SetNativeSize();
			}
		}

		private void CutsomizeByType(RandomVisualReward.Types.Type type)
		{
			switch (type)
			{
				case RandomVisualReward.Types.Type.EQUIPMENT_VISUAL_REWARD:
					// Equipment icons are tinted with the rarity colour, while gemstone icons keep
					// their sprite colours.
					_icon.color = _rareBackground.color;
					break;
				case RandomVisualReward.Types.Type.GEMSTONE_VISUAL_REWARD:
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(type), type, null);
			}
		}
		
		protected override void HandleClick()
		{
			Sh.Rewards.RewardsHelper.ShowForReward(_reward, Sh.Rewards.ShowRewardDialogContext.CreateDefault());	
		}
		
		public override void SetNameVisible(bool visible) { }
	}
}
