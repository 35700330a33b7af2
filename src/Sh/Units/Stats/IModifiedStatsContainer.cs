/*
 * Declares a disposable holder of modified stats: Init takes a Unit, GetOrCreate returns a stats
 * provider, and damage modifiers come as a list.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.Units.Stats
{
	public interface IModifiedStatsContainer : IDisposable
	{
		void Init(Unit unit);

		IUnitStatsProvider GetOrCreate();

		IList<VariableDamage> GetDamageModifiers();
	}
}
