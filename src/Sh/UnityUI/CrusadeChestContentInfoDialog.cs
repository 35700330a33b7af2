/*
 * Fills a crusade chest info dialog from a rewards record and lets the player claim it. Init
 * passes the guaranteed and possible reward lists to the chest content view, picks texts and
 * visible objects by whether any reward exists, and starts a coroutine that finishes the scroll
 * layout after the frame ends. TakeReward asks for confirmation and, only on a yes, has the active
 * crusade collect its rewards. _hasRewards is set in Init and read by TakeReward, so Init must run
 * first.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.Rewards;
using Sh.Units;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class CrusadeChestContentInfoDialog : BaseDialog
	{
		[SerializeField] private ChestContentCrusade _chestContent;
		[SerializeField] private GameObject _scrollLineHolder;
		[SerializeField] private GameObject _noRewardsObject;
		[SerializeField] private GameObject _scrollContent;
		[SerializeField] private Text _bottomDescText;
		[SerializeField] private Text _takeButtonText;

		private bool _hasRewards;

		public void Init(RewardsInfoData chestRewards)
		{
			_chestContent.Init(chestRewards.definitelyRewards, chestRewards.probablyRewards);

			_chestContent.SetChestNameAndIcon(
				Main.Instance.ResourcesManager.Icons.Get("chestGradeOctopus"),
				Localization
							.Get("LID.Crusade.ChestInfo.Name")
			);

			// Either list being non-empty is enough: 0 guaranteed and 2 possible rewards gives
			// true, so the claim texts are used.
			_hasRewards = chestRewards.definitelyRewards.Count > 0 || chestRewards.probablyRewards.Count > 0;
			_bottomDescText.text = Localization.Get(_hasRewards ? "LID.Crusade.ChestInfo.TakeReward.Desc" : "LID.Crusade.ChestInfo.TakeReward.Desc.Nothing");
			_noRewardsObject.SetActive(!_hasRewards);
			_scrollContent.SetActive(_hasRewards);
			
			_takeButtonText.text = Localization.Get(
				_hasRewards
					? "LID.Crusade.ChestInfo.ClaimRewards"
					: "LID.Crusade.ChestInfo.ReturnWithNoRewards"
			);
			
			// The scroll setup is deferred to a coroutine rather than done here, so it runs after
			// the content view was filled this frame.
			StartCoroutine(UpdateContent(_hasRewards));
		}

		private IEnumerator UpdateContent(bool hasRewards)
		{
			// Waiting for end of frame means HasScroll is asked only after this frame's UI layout
			// has run.
			yield return new WaitForEndOfFrame();

			var hasScroll = _chestContent.HasScroll();
			
			_scrollLineHolder.SetActive(hasScroll);
			if (hasScroll)
			{
				// Top anchors, a top pivot and a zero position pin the content to the top edge of
				// its scroll area, so the first line shows first.
				var rt = (RectTransform)_scrollContent.transform;
				rt.anchorMin = new Vector2(0, 1);
				rt.anchorMax = new Vector2(1, 1);
				rt.pivot = new Vector2(0.5f, 1);
				rt.anchoredPosition = Vector2.zero;
			}
			
			// Reapplies the visibility that Init chose.
			_scrollContent.SetActive(hasRewards);
		}

		public void TakeReward()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitYesNoDialog(
				Localization.Get("LID.Crusade.ChestInfo.TakeReward.Ttitle"), 
				Localization.Get(_hasRewards ? "LID.Crusade.ChestInfo.TakeReward.Desc" : "LID.Crusade.ChestInfo.TakeReward.Desc.Nothing"), 
				Localization.Get(_hasRewards ? "LID.Crusade.ChestInfo.TakeReward.Take" : "LID.Crusade.ChestInfo.ReturnWithNoRewards"), 
				Localization.Get("LID.Crusade.ChestInfo.TakeReward.Cancel"));
		
			dialog.OnYesNo += y =>
			{
				// A false answer returns without collecting anything.
				if (!y)
				{
					return;
				}

				TakeRewardAndGoHome();
			};
		}

		private void TakeRewardAndGoHome()
		{
			// Collection goes through the session's active crusade; this dialog does not close
			// itself here.
			Main.Instance.Session.CrusadeManager.Active.CollectRewards();
		}
	}
}
