/*
 * Tooltip that shows the pieces donated today against the daily cap, and the time left until that
 * count resets.
 */
using Sh;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.Clans
{
	public class ClanResoursecDonateTooltip : BaseTooltip
	{
		[SerializeField] private Text _tooltipCount;
		[SerializeField] private Text _tooltipCooldown;

		public void Init()
		{
			_tooltipCount.text = Main.Instance.Session.ClanManager.GetDonateSystem().GetDonatedTodayPieces() + "/"
				+ DataHelper.Clans.MaxDonatePiecesCountPerDay;
			// The remaining time is the reset time minus the current server time, formatted by
			// DateUtils.FormatSeconds.
			_tooltipCooldown.text = DateUtils.FormatSeconds(Main.Instance.Session.ClanManager.GetDonateSystem().GetDonatedPiecesResetTime() - GameTime.ServerTime, 2);
		}
	}
}
