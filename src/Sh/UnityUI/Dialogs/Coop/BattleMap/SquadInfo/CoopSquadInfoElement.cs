/*
 * Renders one participant's squad. Name, power and background are set once in Init. UpdateData
 * rebuilds the carousel list with the hero first, if there is one, followed by each unit paired
 * with that hero and the map, and then recentres short content. Init ends by calling UpdateData,
 * and the owning dialog calls it again on history changes.
 */
using System.Linq;
using Sh.UI;
using Sh.Coop.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap.SquadInfo
{
	public class CoopSquadInfoElement : MonoBehaviour
	{
		private static readonly Color LocalParticipantColor = UIUtils.RgbaToColor(255, 246, 0, 255);
		private static readonly Color RemoteParticipantColor = UIUtils.RgbaToColor(68, 68, 68, 255);

		[SerializeField] private Text _playerName;
		
		[SerializeField] private Text _playerStrength;
		[SerializeField] private CoopSquadBackground _background;
		
		[SerializeField] private CoopSquadUnitCarousel _squadContainer;
		
		private ICoopParticipant _currentParticipant;
		
		private ICoopBattleMap _battleMap;
		
		public void Init(ICoopBattleMap battleMap, ICoopParticipant participant, bool isLocal)
		{
			_battleMap = battleMap;
			_currentParticipant = participant;
			_playerName.text = participant.GetName();
			InitPlayerNameColor(isLocal);
			_playerStrength.text = participant.Power.FormatInt();
			_background.SetLocal(isLocal);
			
			UpdateData();
		}

		private void InitPlayerNameColor(bool isLocal)
		{
			_playerName.color = isLocal ? LocalParticipantColor : RemoteParticipantColor;
			// The outline is optional; when it is present it is lit only for the local
			// participant.
			var outline = _playerName.GetComponent<Outline>();
			if (outline != null)
			{
				outline.enabled = isLocal;
			}
		}
		
		public void UpdateData()
		{
			// Returns quietly if Init has not yet supplied a participant.
			if (_currentParticipant == null)
			{
				return;
			}
			
			var squad = new System.Collections.Generic.List<CoopSquadUnitData>();
			
			if (_currentParticipant.GetHero() != null)
			{
				squad.Add(CoopSquadUnitData.CreateForHero(_currentParticipant.GetHero(), _currentParticipant));
			}

			var squadHero = _currentParticipant.GetHero();
			squad.AddRange(_currentParticipant.GetUnits().Select(e => CoopSquadUnitData.CreateForUnit(e, squadHero, _battleMap)));
			_squadContainer.Init(squad);
			
			_squadContainer.CenterHorizontallyIfContentIsSmall();
		}
	}
}
