/*
 * Fills a fixed row of reward slots from a reward list. Every reward slot and stub is hidden
 * first. The rewards are then converted into count-and-sprite entries that fill the slots in
 * order, and stubs show for positions from the entry count up to maxCount so that short rows line
 * up. For example, 2 entries with maxCount 4 fill slots 0 and 1 and show stubs 2 and 3.
 */
using System;
using System.Collections.Generic;

using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

using UnityEngine;
using UnityEngine.UI;

using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneyPageNoTourneyRewardsBlock : MonoBehaviour
	{
		[Serializable]
		private class TextWithIcon
		{
			[SerializeField]
			private Text _text;
			[SerializeField]
			private Image _icon;
			[SerializeField]
			private GameObject _object;

			public void SetActive(Boolean value)
			{
				this._object.SetActive(value);
			}

			public void SetData(Data value)
			{
				this._text.text = StringUtils.FormatInt(value.Count);
				this._icon.sprite = value.Sprite;
				this._icon.preserveAspect = true;
			}

			public struct Data
			{
				public Int32 Count;
				public Sprite Sprite;
			}
		}

		[SerializeField]
		private TextWithIcon[] _rewards;
		[SerializeField]
		private RectTransform[] _stubs;

		public void Init(IList<Reward> rewards, Int32 maxCount)
		{
			foreach (var reward in this._rewards)
			{
				reward.SetActive(false);
			}

			foreach (var stub in this._stubs)
			{
				stub.gameObject.SetActive(false);
			}

			IEnumerable<TextWithIcon.Data> dataRewards = ConvertRewardsToData(rewards);

			Int32 i = 0;
			foreach (TextWithIcon.Data reward in dataRewards)
			{
				// Entries beyond the available slots are dropped after an error is logged.
				if (i >= this._rewards.Length)
				{
					Logger.Error("TourneyPageNoTourneyRewardsBlock.Init not enough slots for rewards");
					break;
				}

				TextWithIcon component = this._rewards[i];
				component.SetData(reward);
				component.SetActive(true);
				i++;
			}

			for (; i < maxCount; i++)
			{
				// Stubs share the reward slots' indices, so the stubs array must be at least
				// maxCount long to pad fully.
				if (i >= this._stubs.Length)
				{
					Logger.Error("TourneyPageNoTourneyRewardsBlock.Init not enough slots for rewards");
					break;
				}

				this._stubs[i].gameObject.SetActive(true);
			}
		}

		/// <summary>
		/// A resources reward adds one entry per resource value, and a chest reward adds one entry
		/// with the chest's small icon and amount. A chest entry that fails to resolve is reported
		/// silently and skipped. Unknown types add a single placeholder entry with count 1, logged
		/// once however many unknown rewards appear.
		/// </summary>
		private static IEnumerable<TextWithIcon.Data> ConvertRewardsToData(IEnumerable<Reward> rewards)
		{
			List<TextWithIcon.Data> result = new List<TextWithIcon.Data>();
			Boolean wasErrorOnUnexpectedType = false;
			foreach (Reward reward in rewards)
			{
				switch (reward.Type)
				{
					case Reward.Types.Type.RESOURCES_REWARD:
					{
						ResourcesReward resourcesReward = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
						foreach (Sh.Settings.Resources.Types.ResourceValue resource in resourcesReward.Resources.ValuesList)
						{
							TextWithIcon.Data data;
							data.Sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resource.Type);
							data.Count = resource.Value;
							result.Add(data);
						}
						break;
					}
					case Reward.Types.Type.CHEST_REWARD:
					{
						try
						{
							ChestReward chestReward = reward.GetExtension<ChestReward>(ChestReward.Ext);
							Chest chest = DataHelper.Chests.GetChest(chestReward.ChestId);

							TextWithIcon.Data data;
							data.Sprite = chest.GetSmallIcon();
							data.Count = chestReward.Amount;
							result.Add(data);
						}
						catch (Exception e)
						{
							ErrorHandler.SilentReportException("TextWithIcon.ConvertRewardsToData", e);
						}
						break;
					}
					default:
					{
						if (!wasErrorOnUnexpectedType)
						{
							Logger.Error("TextWithIcon.ConvertRewardsToData unexpected reward type " + reward.Type);
							TextWithIcon.Data data;
							data.Sprite = Main.Instance.SpriteStorages.SmallRewardIcons.GetSprite("abstractPrize");
							data.Count = 1;
							result.Add(data);
							wasErrorOnUnexpectedType = true;
						}
						break;
					}
				}
			}

			return result;
		}
	}
}
