/*
 * Handles rewards whose ResourcesReward extension holds a list of resource type and amount values.
 * The info dialog, short name, icon, clan order and localization parameter look only at the first
 * entry, while the full name, chest list, slot builders and ContainsResources use every entry. The
 * info dialog branches on the display context. Commander path rewards for gem dust or gem scrolls
 * get a gem item dialog, and every other case goes through ShowRandomResourcesDialog. The result
 * is then decorated for commander path, lottery or global progress use.
 */
using Sh.Data;
using Sh.Lottery;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using System.Collections.Generic;
using System.Linq;
using ResourceValue = Sh.Settings.Resources.Types.ResourceValue;

namespace Sh.Rewards.Helpers
{
	public class ResourcesRewardHelper : IRewardHelper
	{
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			ResourcesReward resourcesReward = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);

			// The commander path branch reads only the first value, and First() throws
			// InvalidOperationException on an empty list, so the list must hold at least one
			// entry.
			if (context.IsCommanderPathReward)
			{
				ResourceValue resourceTypeWithValue = resourcesReward.Resources.ValuesList.First();

				bool isGemDust = resourceTypeWithValue.Type.IsGemDust();
				bool isGemScroll = resourceTypeWithValue.Type.IsGemScroll();
				if (isGemDust || isGemScroll)
				{
					// Gem dust is tested first, so a type for which both checks hold is treated as
					// dust. The data object carries the type and amount into the dialog.
					GemDragItemData gemDragItemData = isGemDust ?
						new GemDustData(resourceTypeWithValue.Type, resourceTypeWithValue.Value) as GemDragItemData :
						new GemScrollData(resourceTypeWithValue.Type, resourceTypeWithValue.Value) as GemDragItemData;
					GemItemInfoDialog gemItemInfoDialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
					// Init is given all share buttons, and then the share-to-chat button is hidden
					// before the dialog is centred and decorated.
					gemItemInfoDialog.Init(gemDragItemData, ShareToChatDialogButtons.All);
					gemItemInfoDialog.HideShareToChatButton();
					gemItemInfoDialog.ShowOnCenter();

					CommanderPathItemPurchaseContent.Decorate(gemItemInfoDialog, context.CommanderPathNode);
					return gemItemInfoDialog;
				}
				else
				{
					RandomResourcesInfoDialog commanderPathItemInfoDialog = ShowRandomResourcesDialog(resourcesReward, false);
					CommanderPathItemPurchaseContent.Decorate(commanderPathItemInfoDialog, context.CommanderPathNode);
					return commanderPathItemInfoDialog;
				}
			}
			else 
			{
				// The lottery provider is chosen whenever LotteryPrize is set, but the lottery
				// decoration below depends on IsLottery. These are separate checks, and the global
				// progress decoration can apply on top of either.
				RandomResourcesInfoDialog dialog = ShowRandomResourcesDialog(resourcesReward, context.LotteryPrize != null);

				if (context.IsLottery)
				{
					LotteryPrizeApplyContent.Decorate(dialog, context);
				}
				if (context.IsGlobalProgressReward())
				{
					context.DecorateGlobalProgressReward(dialog);
				}

				return dialog;
			}
		}

		/// <summary>
		/// Shows the dialog before calling Init on it. The lottery provider receives the whole
		/// ResourcesReward. The plain provider gets only the first entry's type and value, so with
		/// several resources only the first is described, and indexing entry 0 needs a non-empty
		/// list.
		/// </summary>
		private RandomResourcesInfoDialog ShowRandomResourcesDialog(ResourcesReward resourcesReward, bool forLottery = false)
		{
			RandomResourcesInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
			IResourceInfoProvider resourceInfoProvider;
			if (forLottery)
			{
				resourceInfoProvider = new ResourceLotteryRewardInfoProvider(resourcesReward);
			}
			else
			{
				resourceInfoProvider = new ResourceRewardInfoProvider(resourcesReward.Resources.ValuesList[0].Type, resourcesReward.Resources.ValuesList[0].Value, true, 1f, SlotBackResource.Convex);
			}

			dialog.Init(resourceInfoProvider);

			return dialog;
		}

		public string GetName(Reward reward, bool full)
		{
			ResourcesReward resourcesExtension = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);

			// With full set, every resource goes through ResourcesCollection and is joined with
			// newlines, so two entries give two lines. This branch runs before the empty check, so
			// that check only guards the short form.
			if (full)
			{
				var resources = ResourcesCollection.CreateFromData(resourcesExtension.Resources);
				return resources.ToString("\n");
			}

			if (resourcesExtension.Resources.ValuesNullOrEmpty)
			{
				Logger.Error("ResourcesRewardManager.GetName no resources");
				return string.Empty;
			}
			// The short form is the localized name of the first resource's type only.
			return Localization.Get(DataHelper.GetResourceDescription(resourcesExtension.Resources.ValuesList[0].Type).Name);
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			ResourcesReward resourcesExtension = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
			// Each link is null-checked, so a reward without the extension or without values
			// yields false. parseChests is not used. The result is true when any entry has the
			// requested type.
			return resourcesExtension != null && 
				resourcesExtension.Resources != null && 
				!resourcesExtension.Resources.ValuesNullOrEmpty && 
				resourcesExtension.Resources.ValuesList.Any(value => value.Type == resourceType);
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			ResourcesReward resourcesReward = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);

			// Adds one chest entry per value, in list order, so two values of the same type give
			// two entries.
			foreach (ResourceValue resourceValue in resourcesReward.Resources.ValuesList)
			{
				outList.Add(new ResourcesChestReward(resourceValue));
			}
    	}

		public int GetClanResourceRewardsOrder(Reward reward)
		{
			ResourcesReward resourcesReward = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
			// A missing extension or empty values are logged and return the 20000 fallback.
			// Otherwise only the first entry's type decides the order.
			if (resourcesReward == null || resourcesReward.Resources.ValuesNullOrEmpty)
			{
				Logger.Error("ClanResourceRewardElement.CalculateRarity no resources extension");
				return 20000;
			}
			ResourceType type = resourcesReward.Resources.ValuesList[0].Type;
			return ClanResourceRewardsOrder.ForResources(type);
		}

		public bool ShouldBeRenderedInBigAdminMessage()
		{
			return false;
		}

		public SpriteWithScale GetSmallIcon(Reward reward)
		{
			ResourcesReward resourcesReward = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
			// An empty list gives an empty sprite. Otherwise both the icon and its scale come from
			// the first entry's type.
			if (resourcesReward.Resources.ValuesList.Count == 0)
			{
				return SpriteWithScale.Empty();
			}

			ResourceType resourceType = resourcesReward.Resources.ValuesList[0].Type;
			return SpriteWithScale.ForCustomScale(Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resourceType), PriceView.GetIconScale(resourceType));
		}

		public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
		{
			List<IRewardSlotBuilder> builders = new List<IRewardSlotBuilder>();
			ResourcesReward resourcesReward = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
			// Builders are made from the ResourcesCollection built from the data, one per key and
			// value pair it yields, not from the raw list.
			ResourcesCollection resources = ResourcesCollection.CreateFromData(resourcesReward.Resources);
			foreach (var resource in resources)
			{
				builders.Add(new ResourceRewardBuilder(resource.Key, resource.Value));
			}
			return builders;
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			ResourcesReward resourcesReward = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
			if(resourcesReward != null && !resourcesReward.Resources.ValuesNullOrEmpty)
			{
				var resultResources = resourcesReward.Resources.ValuesList.First();
				// A non-zero Value is used as is; when Value is 0, the Max of ValueRandom is used
				// instead. For example, Value 250 gives "250", and Value 0 with ValueRandom.Max 40
				// gives "40".
				return resultResources.Value != 0 ? 
					resultResources.Value.ToString() : 
					resultResources.ValueRandom.Max.ToString();
			}
			return string.Empty;
		}
	}
}
