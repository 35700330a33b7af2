/*
 * Lays out an item's parameter slots over two lines. Battle parameters fill the first line and
 * push class parameters to the second. With no battle parameters, the class parameters move up to
 * the first line. The controller creates the slots through InstantiateParameterSlot, and they are
 * moved in without keeping their world position.
 */
using System.Collections.Generic;
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI
{
	public class EquipmentStatsView : MonoBehaviour
	{
		[SerializeField]
		private RectTransform _firstLine;
		[SerializeField]
		private RectTransform _secondLine;
		[SerializeField]
		private ParameterSlot _parameterPrefab;

		public void Init(IEquipmentStatsController controller)
		{
			UIUtils.DestroyChildren(_firstLine);
			UIUtils.DestroyChildren(_secondLine);
			RectTransform parent = _firstLine;
			IList<ParameterSlot> battleParameters = controller.GetBattleParameters(InstantiateParameterSlot);
			if (battleParameters.Count > 0)
			{
				SetParent(battleParameters, parent);
				parent = _secondLine;
			}
			IList<ParameterSlot> classesParameters = controller.GetClassesParameters(InstantiateParameterSlot);
			SetParent(classesParameters, parent);
		}

		private static void SetParent(IEnumerable<ParameterSlot> slots, RectTransform parent)
		{
			foreach (ParameterSlot slot in slots)
			{
				slot.transform.SetParent(parent, false);
			}
		}

		private ParameterSlot InstantiateParameterSlot() => Instantiate(_parameterPrefab);
	}
}
