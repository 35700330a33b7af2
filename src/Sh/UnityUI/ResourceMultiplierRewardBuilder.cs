/*
 * Extends the resource builder with three display modes chosen by its factory methods: a plain
 * resource multiplier, a soul-modifier offer and a hero battle bonus. Build picks the slot
 * initialiser for the mode, and the offer and hero bonus modes can add a click handler that shows
 * a tooltip. Those two modes also report a modifier reward type. Multiplier builders never absorb
 * other builders.
 */
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.UnityUI
{
	class ResourceMultiplierRewardBuilder : ResourceRewardBuilder
	{
		readonly float _multiplier;
		readonly bool _isOffer;
		readonly bool _isHeroBonus;

		string _customTooltipText;

		/// <summary>
		/// The constructor is private, so instances come only from the factories. In Build and
		/// GetRewardType, _isOffer is checked before _isHeroBonus.
		/// </summary>
		ResourceMultiplierRewardBuilder(ResourceType resource, int count, float multiplier, bool forOffer, bool forHeroBonus) : base(resource, count)
		{
			_multiplier = multiplier;
			_isOffer = forOffer;
			_isHeroBonus = forHeroBonus;
		}

		public static ResourceMultiplierRewardBuilder CreateSimple(ResourceType resource, int count, float multiplier)
		{
			return new ResourceMultiplierRewardBuilder(resource, count, multiplier, false, false);
		}

		/// <summary>
		/// Creates a soul offer with a count of zero and a fixed multiplier of 3.
		/// </summary>
		public static ResourceMultiplierRewardBuilder CreateOfferSoulModifier()
		{
			return new ResourceMultiplierRewardBuilder(ResourceType.SOUL, 0, 3f, true, false);
		}

		public static ResourceMultiplierRewardBuilder CreateHeroBattleBonus(ResourceType resource, int count)
		{
			return new ResourceMultiplierRewardBuilder(resource, count, 0, false, true);
		}

		public override bool TryMerge(IRewardSlotBuilder builder)
		{
			return false;
		}

		public override void Build(BaseRewardSlot slot)
		{
			var rewardSlot = (ResourceRewardSlot)slot;
			if (_isOffer)
			{
				rewardSlot.InitAsOfferSoulModifier(_multiplier);
				rewardSlot.CustomClickHandler += delegate(BaseRewardSlot clickedSlot)
				{
					var dialog = Main.Instance.GuiManager.ShowTooltip<SoulModifierOfferTooltip>(clickedSlot.GetComponentInParent<GuiBase>(), clickedSlot.transform.position);
					dialog.Init(_multiplier);
				};
			}
			else if (_isHeroBonus)
			{
				rewardSlot.InitAsHeroSoulMultiplier(_resource, _count);

				// The tooltip text must be set through SetCustomTooltipText before Build runs;
				// otherwise no click handler is attached.
				if (!string.IsNullOrEmpty(_customTooltipText))
				{
					rewardSlot.CustomClickHandler += delegate(BaseRewardSlot clickedSlot)
					{
						RectTransform rectTransform = clickedSlot.GetComponent<RectTransform>();
						float x = rectTransform.sizeDelta.x * rectTransform.lossyScale.x;
						float y = rectTransform.sizeDelta.y * rectTransform.lossyScale.y;

						// Offsets the tooltip from the slot position by a share of its scaled
						// size. For example, a slot 200 wide and 100 high at scale 1 gives offsets
						// of 46 and 45.
						Vector3 pos = new Vector3(rectTransform.position.x + x * 0.23f, rectTransform.position.y + y * 0.45f);
						SimpleTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(clickedSlot.transform.GetComponentInParent<GuiBase>(), pos);
						tooltip.Init(_customTooltipText, SimpleTooltip.ArrowPointing.Left, SimpleTooltip.Background.Gray);
					};
				}
			}
			else
			{
				rewardSlot.InitAsMultiplier(_resource, _count, _multiplier);
			}
		}

		/// <summary>
		/// SOUL and ETHER map to their modifier reward types; any other resource falls back to
		/// RESOURCES_REWARD.
		/// </summary>
		Reward.Types.Type GetModifierType()
		{
			switch (_resource)
			{
				case ResourceType.SOUL:
					return Reward.Types.Type.SOUL_MODIFIER_REWARD;
				case ResourceType.ETHER:
					return Reward.Types.Type.ETHER_MODIFIER_REWARD;

			}
			return Reward.Types.Type.RESOURCES_REWARD;
		}

		public override Reward.Types.Type GetRewardType()
		{
			return _isOffer || _isHeroBonus ? GetModifierType() : base.GetRewardType();
		}

		public void SetCustomTooltipText(string text)
		{
			_customTooltipText = text;
		}
	}
}
