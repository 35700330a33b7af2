/*
 * Holds a participant's two panel states and hands either the selected or the not-selected panel
 * to the caller's prepare action, which fills it in.
 */
using System;
using Sh.Coop.BattleMap.Points;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopChooseModifierPointParticipantView : MonoBehaviour, ICoopChooseModifierPointParticipantView
	{
		[SerializeField] private CoopChooseModifierPointNotSelectedParticipant _notSelected;
		[SerializeField] private CoopChooseModifierPointSelectedParticipant _selected;


		/// <summary>
		/// The prepare action runs at once on the serialized panel.
		/// </summary>
		public void SetSelectedPointState(Action<ICoopChooseModifierPointSelectedPointParticipant> prepare)
		{
			prepare(_selected);
		}

		public void SetNotSelectedPointState(Action<ICoopChooseModifierPointNotSelectedParticipant> prepare)
		{
			prepare(_notSelected);
		}
	}
}
