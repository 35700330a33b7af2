/*
 * Supplies lists of battle and class parameters, with ParameterSlot entries made by the given
 * factory delegates.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IEquipmentStatsController
	{
		IList<ParameterSlot> GetBattleParameters(Func<ParameterSlot> factoryMethod);

		IList<ParameterSlot> GetClassesParameters(Func<ParameterSlot> factoryMethod);
	}
}
