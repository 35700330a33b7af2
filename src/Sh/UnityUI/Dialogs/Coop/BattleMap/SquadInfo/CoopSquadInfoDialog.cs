/*
 * Shows the leader's and the follower's squads in two stacked elements and refreshes both whenever
 * the battle map's history changes. Init sets the title, subscribes to the history event and fills
 * both elements. Hide removes the subscription through _battleMap, so Init must run first.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Coop.BattleMap;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap.SquadInfo
{
	public class CoopSquadInfoDialog : BaseDialog
	{
		[SerializeField] private Text titleText;
		[SerializeField] private CoopSquadInfoElement topCoopSquadInfoElement;
		[SerializeField] private CoopSquadInfoElement bottomCoopSquadInfoElement;
	
		private ICoopBattleMap _battleMap;

		public void Init(ICoopBattleMap battleMap)
		{
			titleText.text = Localization.Get("LID.Coop.SquadInfoDialog.Title");
			
			_battleMap = battleMap;

			var participantsHolder = _battleMap.GetParticipants();
			
			battleMap.GetHistory().OnHistoryChanged += OnHistoryChanged;
		
			// Exactly one element is marked local, because the bottom element gets the negated
			// flag.
			topCoopSquadInfoElement.Init(battleMap, participantsHolder.GetLeader(), participantsHolder.LocalIsLeader());
			bottomCoopSquadInfoElement.Init(battleMap, participantsHolder.GetFollower(), !participantsHolder.LocalIsLeader());
		}

		public override void Hide(bool immediate = false)
		{
			base.Hide(immediate);
			_battleMap.GetHistory().OnHistoryChanged -= OnHistoryChanged;
		}

		private void OnHistoryChanged()
		{
			topCoopSquadInfoElement.UpdateData();
			bottomCoopSquadInfoElement.UpdateData();
		}
	}
}
