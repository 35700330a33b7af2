/*
 * Shows a unit's craft time reductions from alchemy and from worn items as percentages, hiding a
 * row whose coefficient is under 0.0001.
 */
namespace Sh.UnityUI
{
	using Units;
	using UnityEngine;
	using UnityEngine.UI;

	public class TimeReductionUnitTooltip : BaseTooltip
	{
		// Serialized params
		[SerializeField]
		private RectTransform _alchemistLayout;

		[SerializeField]
		private Text _alchemistText;

		[SerializeField]
		private RectTransform _equipmentLayout;

		[SerializeField]
		private Text _equipmentText;

		public void Init(Unit unit)
		{
			var alchemChance = BonusCoefficientManager.CalclulateCraftTimeReductionCoefficientFromAlchemy(unit.GetStats());
			// Init never reactivates a row it has hidden.
			if (alchemChance < 0.0001f)
			{
				_alchemistLayout.gameObject.SetActive(false);
			}
			else
			{
				// The custom format has only optional digits: 0.1234 becomes 12.34 and shows
				// 12.34%, while 0.005 becomes 0.5 and shows .5%.
				_alchemistText.text = string.Format("{0:####.##}%", alchemChance * 100.0f);
			}

			var clearChance = BonusCoefficientManager.CalclulateCraftTimeReductionCoefficientFromItems(unit);
			if (clearChance < 0.0001f)
			{
				_equipmentLayout.gameObject.SetActive(false);
			}
			else
			{
				_equipmentText.text = string.Format("{0:####.##}%", clearChance * 100.0f);
			}
		}
	}
}
