/*
 * Implements IRewardHelper for hero relic card rewards. It resolves the RelicCardReward
 * extension's RelicId to a ConstellationItem through DataHelper.Heroes. The info view combines a
 * RandomResourcesInfoDialog with custom bottom content that shows the owning constellation's name
 * and class icon. Names are built from the item's localized name, and that name is also the
 * optional localization parameter.
 */
namespace Sh.Rewards.Helpers
{
	using System.Collections.Generic;
	using ServerInteraction;
	using Settings;
	using Sh.UI.Helpers;
	using Sh.UnityUI;
	using Sh.UnityUI.Dialogs;
	using Sh.UnityUI.GuiSystem;
	using Utils.Log;

	public class HeroRelicCardRewardHelper : IRewardHelper
	{
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			RelicCardReward relicCardReward = reward.GetExtension<RelicCardReward>(RelicCardReward.Ext);
			ConstellationItem item = DataHelper.Heroes.GetItemById(relicCardReward.RelicId);
			return ShowDialog(item, relicCardReward.Count, context);
		}

		/// <summary>
		/// Being static, this needs no Reward: any caller holding an item and a count can use it.
		/// The constellation is found from the item id and supplies both the label and the icon,
		/// which is taken from the how-to-get icon storage.
		/// </summary>
		public static BaseDialog ShowDialog(ConstellationItem item, int count, ShowRewardDialogContext context)
		{
			CustomBottomRelicContent relicContent = Main.Instance.GuiFactory.CreateGui<CustomBottomRelicContent>();
			Constellation constellation = DataHelper.Heroes.GetConstellationByItemId(item.Id);
			SimpleIconApplier iconApplier = new SimpleIconApplier(Main.Instance.SpriteStorages
				.CollectionHowToGetIcons.GetSprite(constellation.ClassIconId));
			relicContent.Init(Localization.Get(constellation.Name), iconApplier);
			// Hides the content's button block, leaving only the label and the icon.
			relicContent.ShowButtonBlock(false);

			RandomResourcesInfoDialog dialog = Main.Instance.GuiManager
				.ShowDialog<RandomResourcesInfoDialog>();
			dialog.Init(new RelicRewardInfoProvider(item.Id, count, true, 1f));

			// The relic content is attached after Init, through the call variant that skips the
			// default gradient.
			dialog.SetCustomContentWithoutDefaultGradient(relicContent.transform);
			return null;
		}

		public string GetName(Reward reward, bool full)
		{
			// Wraps the item's localized name in the relic card template string.
			return Localization.Get("LID.RewardInfo.RelicCard",
				Localization.Get(GetItem(reward).Name));
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return Localization.Get(GetItem(reward).Name);
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			RelicCardReward relicCardReward = reward.GetExtension<RelicCardReward>(RelicCardReward.Ext);
			// Only the count goes into the chest entry; the relic id is not passed on.
			outList.Add(new RelicCardChestReward(relicCardReward.Count));
		}

		public int GetClanResourceRewardsOrder(Reward reward)
		{
			Logger.Error("HeroRelicCardRewardHelper.GetClanResourceRewardsOrder not implemented");
			return 20000;
		}

		public bool ShouldBeRenderedInBigAdminMessage()
		{
			return false;
		}

		public SpriteWithScale GetSmallIcon(Reward reward)
		{
			Logger.Error("HeroRelicCardRewardHelper.GetSmallIcon not implemented");
			return SpriteWithScale.Empty();
		}

		public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
		{
			return new List<IRewardSlotBuilder>()
			{
				new HeroRelicCardSlotBuilder(reward)
			};
		}

		/// <summary>
		/// GetName and GetOptionalLocalizationParameter both call this, so they resolve the item in
		/// the same way.
		/// </summary>
		private static ConstellationItem GetItem(Reward reward)
		{
			RelicCardReward extension = reward.GetExtension<RelicCardReward>(RelicCardReward.Ext);
			return DataHelper.Heroes.GetItemById(extension.RelicId);
		}
	}
}
