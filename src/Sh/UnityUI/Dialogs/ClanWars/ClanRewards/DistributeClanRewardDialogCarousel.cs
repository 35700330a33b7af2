/*
 * Binds the generic carousel to this dialog's row data and row view types, adding no members.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.ServerInteraction;
using Sh.Clans;
using Sh.Clans.ClanResource;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
	public class DistributeClanRewardDialogCarousel : BaseCarousel<DistributeClanRewardDialogCarouselItemData, DistributeClanRewardDialogCarouselItem>
	{
	}
}
