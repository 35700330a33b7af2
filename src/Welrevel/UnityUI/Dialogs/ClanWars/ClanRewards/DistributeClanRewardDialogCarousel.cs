using UnityEngine;
using UnityEngine.UI;
using Welrevel.ServerInteraction;
using Welrevel.Clans;
using Welrevel.Clans.ClanResource;
using Welrevel.UnityUI.GuiSystem;
using Welrevel.UnityUI;

namespace Welrevel.UnityUI.Dialogs.ClanWars.ClanRewards
{
	/// <summary>
	/// Concrete closed generic type, so Unity can serialise the carousel as a component.
	/// </summary>
	public class DistributeClanRewardDialogCarousel : BaseCarousel<DistributeClanRewardDialogCarouselItemData, DistributeClanRewardDialogCarouselItem>
	{
	}
}
