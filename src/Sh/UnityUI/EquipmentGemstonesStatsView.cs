/*
 * Rebuilds the gemstone stats panel of an equipment view. Init clears both containers, then lets
 * the controller create parameter slots and gemstone slots through the factory methods it passes
 * in. It then moves them into their containers. The panel and its bottom offset stay active only
 * when at least one gemstone slot comes back, so parameters alone never make it visible. Each
 * gemstone slot gets a Button at creation, so a click opens its tooltip content.
 */
using System.Collections.Generic;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class EquipmentGemstonesStatsView : MonoBehaviour
	{
		[SerializeField]
		private RectTransform _parametersContainer;
		[SerializeField]
		private ParameterSlot _parameterPrefab;
		[SerializeField]
		private GameObject _bottomOffset;
		[SerializeField]
		private GemstoneSlotView _gemstoneSlotPrefab;
		[SerializeField]
		private RectTransform _gemstoneSlotsContainer;
		[SerializeField]
		private GemstoneEquipmentTooltipContent _tooltipContentPrefab;

		public void Init(IEquipmentGemstonesStatsController controller)
		{
			UIUtils.DestroyChildren(_parametersContainer);
			UIUtils.DestroyChildren(_gemstoneSlotsContainer);
			IList<ParameterSlot> battleParameters = controller.GetBattleParameters(InstantiateParameterSlot);
			if (battleParameters.Count > 0)
			{
				SetParent(battleParameters, _parametersContainer);
			}
			IList<ParameterSlot> classesParameters = controller.GetClassesParameters(InstantiateParameterSlot);
			SetParent(classesParameters, _parametersContainer);
			IList<GemstoneSlotView> gemstonesSlots = controller.GetGemstonesSlots(InstantiateGemstoneSlotView);
			SetParent(gemstonesSlots, _gemstoneSlotsContainer);
			gameObject.SetActive(gemstonesSlots.Count > 0);
			_bottomOffset.SetActive(gemstonesSlots.Count > 0);
		}

		private static void SetParent<T>(IEnumerable<T> slots, RectTransform parent) where T : MonoBehaviour
		{
			foreach (T slot in slots)
			{
				// Passing false keeps each slot's local layout values relative to the new parent
				// instead of preserving its world position.
				slot.transform.SetParent(parent, false);
			}
		}

		private ParameterSlot InstantiateParameterSlot() => Instantiate(_parameterPrefab);

		private GemstoneSlotView InstantiateGemstoneSlotView() => PrepareGemstoneSlot(Instantiate(_gemstoneSlotPrefab), _tooltipContentPrefab);

		private static GemstoneSlotView PrepareGemstoneSlot(GemstoneSlotView view, GemstoneEquipmentTooltipContent content)
		{
			Button button = view.gameObject.AddComponent<Button>();
			view.gameObject.AddComponent<EmptyGraphic>();
			// No transition, so pressing the slot does not tint or swap its graphics.
			button.transition = Selectable.Transition.None;
			button.onClick.AddListener(delegate
			{
				// The closure captures this slot's own view and the shared tooltip prefab, so each
				// slot handles its own click.
				view.HandleClickFromEquipmentInfo(content);
			});
			return view;
		}
	}
}
