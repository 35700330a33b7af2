/*
 * Shows a clan resource chest's status: a text chosen by the chest state, plus a bottom hint that
 * is hidden only when a higher chest is already earned. Show and Hide toggle the whole block.
 */
using Sh.Clans.ClanResource;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Chests
{
	public class ChestContentClanRewardsBlock : MonoBehaviour
	{
		[SerializeField]
		private GameObject _mainObject;

		[SerializeField]
		private GameObject _bottomHint;

		[SerializeField]
		private Text _topText;

		public void Show(ClanResourceRewardChestState chestState, int insufficientResources)
		{
			_bottomHint.SetActive(chestState != ClanResourceRewardChestState.EarnedHigherChest);
			_topText.text = GetText(chestState, insufficientResources);
			
			_mainObject.SetActive(true);
		}

		/// <summary>
		/// Only the NotEnoughResources text uses insufficientResources. An unlisted state logs an
		/// error and returns an empty string, which leaves the text blank.
		/// </summary>
		private static string GetText(ClanResourceRewardChestState chestState, int insufficientResources)
		{
			switch (chestState)
			{
				case ClanResourceRewardChestState.NotEnoughResources:
					return Localization.Get("LID.ClanWar.Chest.NotEnough$1", StringUtils.FormatInt(insufficientResources));

				case ClanResourceRewardChestState.Earned:
					return Localization.Get("LID.ClanWar.Chest.Enough");

				case ClanResourceRewardChestState.EarnedHigherChest:
					return Localization.Get("LID.ClanWar.Chest.EnoughForNext");
			}

			Logger.Error("ChestContentClanRewardsBlock.Show wrong state");
			return string.Empty;
		}

		public void Hide()
		{
			_mainObject.SetActive(false);
		}
	}
}
