/*
 * Shows a unit's current potential id beside a target potential, with the photo turned right. Init
 * moves the view under the given parent at a zero anchored position. A click opens the unit info
 * dialog for that unit.
 */
using Sh.Units;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Offer
{
	public class OfferUnitPotentialDescription : MonoBehaviour
	{
		[SerializeField]
		private RawImage _photo;
		[SerializeField]
		private Text _currentPotential;
		[SerializeField]
		private Text _targetPotential;
		
		private Unit _unit;

		public void Init(Unit unit, int targetPotential, Transform parentTransform)
		{
			_unit = unit;
			UnitPhotoComponent.Apply(_photo, unit, UnitPhotoSettings.Default.TurnRight());
			_currentPotential.text = unit.Potential.Id.ToString();
			_targetPotential.text = targetPotential.ToString();

			transform.SetParent(parentTransform, false);
			GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
		}

		public void OnClick()
		{
			var unitInfoDialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
			unitInfoDialog.Init(_unit);
		}
	}
}
