/*
 * Fills a grid with one price slot per nonzero resource amount. Both public Init overloads skip
 * zero values, ask whether the player's resources cover each amount, and hand type, value and that
 * result to the private Init, which instantiates the prefab and parents it to the grid. Slots are
 * only added, so each call appends to the slots already there.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class PriceSlotsComponent : MonoBehaviour
	{
		[SerializeField]
		private GridLayoutGroup grid;

		[SerializeField]
		private GameObject priceSlotPrefab;

		[SerializeField]
		private bool _checkRestrictions = false;

		public void Init(Sh.Settings.Resources resources)
		{
			foreach (Sh.Settings.Resources.Types.ResourceValue values in resources.ValuesList)
			{
				if (values.Value == 0)
				{
					continue;
				}
				Init(values.Type, values.Value, Game.Instance.Location.OurResources.HasEnoughResource(values.Type, values.Value));
			}
		}

		public void Init(ResourcesCollection price)
		{
			foreach (KeyValuePair<ResourceType, int> item in price)
			{
				if (item.Value == 0)
				{
					continue;
				}
				Init(item.Key, item.Value, Game.Instance.Location.OurResources.HasEnoughResource(item.Key, item.Value));
			}
		}

		private void Init(ResourceType type, int value, bool enough)
		{
			GameObject gameObject = Object.Instantiate(priceSlotPrefab);
			// With _checkRestrictions on, an unaffordable non-diamond amount is tinted with the
			// highlight color. Diamonds, and all slots when the flag is off, stay white.
			if (_checkRestrictions && type != ResourceType.DIAMOND)
			{
				gameObject.GetComponent<PriceSlotComponent>().Init(type, value, (!enough) ? UIUtils.HexToColor("#fd651a") : Color.white);
			}
			else
			{
				gameObject.GetComponent<PriceSlotComponent>().Init(type, value, Color.white);
			}
			// Passing false lets the grid's layout place the slot instead of keeping the prefab's
			// world position.
			gameObject.transform.SetParent(grid.transform, false);
		}
	}
}
