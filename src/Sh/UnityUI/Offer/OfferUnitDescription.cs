/*
 * Shows a unit in an offer grid cell, with its base FIGHTER stat and the gain shown in green. For
 * example, a base of 40 and a statValue of 55 read "40 +15", with "55" as the new value. A click
 * opens the unit info dialog.
 */
using Sh.Settings;
using static Sh.Settings.OfferWindowScheme.Types;
using Sh.Units;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Offer
{
	public class OfferUnitDescription : MonoBehaviour
	{
		[SerializeField]
		private OfferSchemeGrid _grid;
		[SerializeField]
		private RawImage _photo;
		[SerializeField]
		private Text _currentAndBonusSkillText;
		[SerializeField]
		private Text _newStatValue;
		[SerializeField]
		private RectTransform _transform;

		private Unit _unit;

		public void Init(Unit unit, int statValue, CellPosition position)
		{
			_unit = unit;
			UnitPhotoComponent.Apply(_photo, unit);
			int baseStatValue = unit.GetStats().GetBase(UnitStat.FIGHTER).ExactInt();
			_currentAndBonusSkillText.text = string.Format("{0} <color=#37F44FFF>+{1}</color>", baseStatValue, statValue - baseStatValue);
			_newStatValue.text = statValue.ToString();

			_transform.SetParent(_grid.GetCell(CellSize.CELL_SIZE_SMALL, position), false);
			_transform.anchoredPosition = Vector2.zero;
		}

		public void OnClick()
		{
			var unitInfoDialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
			unitInfoDialog.Init(_unit);
		}
	}
}
