using System.Linq;
using Sh.Clans.ClanResource;
using Sh.UnityUI.Dialogs.Chests;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
	/// <summary>
	/// The rewards the clan earned in the previous period, one carousel item per reward (clicking
	/// one opens its info dialog, where members who may distribute rewards give it out).
	/// </summary>
	public class ClanRewardsDialog : BaseDialog
	{
		[SerializeField] private ClanRewardDialogCarousel _carousel;
		[SerializeField] private OpenChestRewardSlot _slotHolderPrefab;
		[SerializeField] private GameObject _noRewardsLabel;

		private IClanResourceManager _resourceManager;

		public void Init()
		{
			_resourceManager = Main.Instance.Session.ClanManager.GetClanResourceManager();
			_resourceManager.PreviousPeriodRewardGivedOut -= Refresh;
			_resourceManager.PreviousPeriodRewardGivedOut += Refresh;
			_carousel.SetHolderPrefab(_slotHolderPrefab);
			Refresh();
		}

		private void Refresh()
		{
			var items = _resourceManager.GetPreviousPeriodRewardContents()
				.Select((element, index) => new ClanRewardDialogCarouselItemInfo(element, index))
				.ToList();
			if (_noRewardsLabel != null)
			{
				_noRewardsLabel.SetActive(items.Count == 0);
			}
			_carousel.Init(items);
		}

		private void OnDestroy()
		{
			if (_resourceManager != null)
			{
				_resourceManager.PreviousPeriodRewardGivedOut -= Refresh;
			}
		}
	}
}
