/*
 * Shows the loaded location's unit count against its capacity and opens the happiness tooltip on
 * click.
 */
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class UnitsOnLocationInfo : MonoBehaviour
	{
		[SerializeField]
		private Text _capacityText;

		[SerializeField]
		private RectTransform _happinessParticlePosition;

		public void Refresh()
		{
			BaseLocation location = Game.Instance.Location;
			// For example, 12 current and 20 maximum units show as "12/20".
			_capacityText.text = $"{location.UnitsCounter.CurrentUnitsCount}/{location.UnitsCounter.MaxUnitsCount}";
		}

		public RectTransform GetParticlePosition()
		{
			return _happinessParticlePosition;
		}

		public void OnHappinessClick()
		{
			Main.Instance.GuiManager.ShowTooltip<HappinessInfoTooltip>(Game.Instance.GetMainScreen(), Vector3.zero);
		}
	}
}
