using System.Collections.Generic;
using Sh.Lottery;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;

namespace Sh.Festivals
{
	/// <summary>
	/// Rewarded ad of a festival: the lottery's ad controller, fed from festival content state.
	/// </summary>
	public class FestivalAdController : LotteryAdController
	{
		public void SetState(FestivalContentState state)
		{
			SetState(state.GetExtension(FestivalAdsState.Ext).AdsEntry);
		}

		/// <summary>
		/// Starts the ad, or tells the player why it can't start now.
		/// </summary>
		public bool TryStartWatchWithMessages()
		{
			if (IsLocked)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Shop.AdsChest.WaitingServerAnswer"));
				return false;
			}
			if (!CanShow)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Shop.AdsChest.CooldownNotification"));
				return false;
			}
			if (!AdsEnabled)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Shop.AdsChest.NotAvailable"));
				return false;
			}
			StartWatch();
			return true;
		}
	}

	/// <summary>
	/// Limits and rewards of a festival's rewarded ad.
	/// </summary>
	public class AdFestivalSettings
	{
		public AdFestivalSettings(ShowAdsFestivalContent content)
		{
			MaxAmountInPeriod = content.MaxAmountInPeriod;
			Period = content.Period;
			ShowCooldown = content.ShowCooldown;
			ClientPlacement = content.AdsPlacement;
			Rewards = content.RewardsList;
		}

		public int MaxAmountInPeriod { get; private set; }

		public int Period { get; private set; }

		public int ShowCooldown { get; private set; }

		public string ClientPlacement { get; private set; }

		public IList<Reward> Rewards { get; private set; }
	}
}
