/*
 * Builds gemstone-related parameter and slot lists, with entries made by the given factory
 * delegates.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IEquipmentGemstonesStatsController
	{
		IList<ParameterSlot> GetBattleParameters(Func<ParameterSlot> factoryMethod);

		IList<ParameterSlot> GetClassesParameters(Func<ParameterSlot> factoryMethod);

		/// <summary>
		/// Gemstone slots use GemstoneSlotView rather than ParameterSlot.
		/// </summary>
		IList<GemstoneSlotView> GetGemstonesSlots(Func<GemstoneSlotView> factoryMethod);
	}
}
