/*
 * Builds resource reward slots from a resource type and an amount instead of a server reward. The
 * constructor creates a synthetic RESOURCES_REWARD holding one resource value, so GetAllRewards
 * still has a reward to return. Builders for the same resource merge by adding their amounts.
 * Before initialising the slot, Build attaches an info dialog on click for tourney tickets, gem
 * scrolls and gem dust.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.ShareToChat;
using Reward = Sh.Settings.Reward;
using ResourceValue = Sh.Settings.Resources.Types.ResourceValue;


namespace Sh.UnityUI
{
	/// <summary>
	/// Reward.Types.Type.RESOURCES_REWARD
	/// </summary>
	class ResourceRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		protected readonly ResourceType _resource;
		/// <summary>
		/// These fields are protected so the multiplier subclass can read the resource and the
		/// amount.
		/// </summary>
		protected int _count;
		readonly List<Reward> _rewards;

		public ResourceRewardBuilder(ResourceType resource, int count)
		{
			var ResourceValue = new ResourceValue(resource, count);
			Reward reward = new Reward(Reward.Types.Type.RESOURCES_REWARD);
			ResourcesReward extension = new ResourcesReward(new Settings.Resources(new List<ResourceValue>{ResourceValue}));
			reward.SetExtension(ResourcesReward.Ext, extension);
			_resource = resource;
			_count = count;
			_rewards = new List<Reward> {reward};
		}

		public virtual Rarity GetRarity()
		{
			return Rarity.COMMON;
		}

		public virtual bool TryMerge(IRewardSlotBuilder builder)
		{
			// A ResourceMultiplierRewardBuilder also passes this cast, so a plain builder can
			// absorb one for the same resource. For example, amounts of 100 and 50 of one resource
			// give 150.
			var rrb = builder as ResourceRewardBuilder;
			if (rrb == null)
			{
				return false;
			}
			if (rrb._resource != _resource)
			{
				return false;
			}
			_count += rrb._count;
			_rewards.AddRange(builder.GetAllRewards());
			return true;
		}

		public virtual void Build(BaseRewardSlot slot)
		{
			var rewardSlot = slot as ResourceRewardSlot;
			if (rewardSlot == null)
			{
				Utils.Log.Logger.Error("ResourceRewardBuilder received slot of wrong type");
				return;
			}

			// Only the first matching category gets a handler, and other resources get no handler
			// here.
			if (_resource == ResourceType.TOURNEY_TICKET)
			{
				rewardSlot.SetUniqueClickHandler(OnTourneyTicketClicked);
			}
			else if (_resource.IsGemScroll())
			{
				rewardSlot.SetUniqueClickHandler(OnGemScrollClicked);
			}
			else if (_resource.IsGemDust())
			{
				rewardSlot.SetUniqueClickHandler(OnGemDustClicked);
			}

			rewardSlot.Init(_resource, _count);
		}

		void OnTourneyTicketClicked(BaseRewardSlot slot)
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
			// The dialog describes a single ticket, not the amount shown in the slot.
			dialog.Init(new ResourceRewardInfoProvider(ResourceType.TOURNEY_TICKET, 1, false, 1.0f, SlotBackResource.Convex));
		}

		/// <summary>
		/// The gem dust and gem scroll dialogs are built the same way, each for one unit of this
		/// resource.
		/// </summary>
		void OnGemDustClicked(BaseRewardSlot slot)
		{
			var gemItemInfo = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
			var dustData = new GemDustData(_resource, 1);
			gemItemInfo.Init(dustData, ShareToChatDialogButtons.All);
			// The share button stays enabled only when the slot allows sharing.
			if (!slot.CanBeShared)
			{
				gemItemInfo.DisableShareButton();
			}
			gemItemInfo.ShowOnCenter();
		}

		void OnGemScrollClicked(BaseRewardSlot slot)
		{
			var gemItemInfo = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
			var scrollData = new GemScrollData(_resource, 1);
			gemItemInfo.Init(scrollData, ShareToChatDialogButtons.All);
			if (!slot.CanBeShared)
			{
				gemItemInfo.DisableShareButton();
			}
			gemItemInfo.ShowOnCenter();
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}

	    public virtual Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.RESOURCES_REWARD;
		}

	    public ResourceType GetResourceType()
		{
			return _resource;
		}
	}
}
