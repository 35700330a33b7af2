/*
 * Shows a unit's potential level as a row of rarity markers and switches between a buy button and
 * an info button. Init stores the unit, subscribes Refresh to its PotentialChanged event and draws
 * once; later changes redraw through that event. RemoveListeners unsubscribes on re-init and on
 * destroy.
 */
using System.Collections.Generic;
using Sh.Units;
using Sh.UnityUI.Dialogs.UnitInfo;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.UnityUI
{
	public class PotentialSlot : MonoBehaviour
	{
		[SerializeField]
		private List<PotentialRare> _rareContainer;

		[SerializeField]
		private GameObject _infoButton;

		[SerializeField]
		private GameObject _buyPotentialButton;

		private Unit _unit;

		private bool _isCanBuyPotential;

		public void Init(UnitInfoDialog owner, bool canBuyPotential)
		{
			_isCanBuyPotential = canBuyPotential;
			// Unsubscribe from any previous unit first, so calling Init again leaves no stale or
			// duplicate handler.
			RemoveListeners();
			_unit = owner.Unit;
			_unit.PotentialChanged += Refresh;
			Refresh();
		}

		private void Refresh()
		{
			for (int i = 0; i < _rareContainer.Count; i++)
			{
				// Markers whose index is below Potential.Id are enabled; for example, Id 2 enables
				// markers 0 and 1.
				_rareContainer[i].SetEnabled(i < _unit.Potential.Id);
			}
			// Only one button is ever active: buy when the unit can still grow and buying is
			// allowed, otherwise info.
			bool canBuy = _unit.CanIncreasePotential() && _isCanBuyPotential;
			_buyPotentialButton.SetActive(canBuy);
			_infoButton.SetActive(!canBuy);
		}

		public void OnClick()
		{
			// Clicks do nothing before Init has set a unit or while the main tutorial runs.
			if (!(_unit == null) && !Main.Instance.Session.Tutorial.IsUnderMainTutorial())
			{
				Main.Instance.GuiManager.ShowDialog<UnitPotentialDialog>().Init(_unit, _unit.CanIncreasePotential() && _isCanBuyPotential);
			}
		}

		private void OnDestroy()
		{
			RemoveListeners();
		}

		private void RemoveListeners()
		{
			if (_unit != null)
			{
				_unit.PotentialChanged -= Refresh;
			}
		}
	}
}
