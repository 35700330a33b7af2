/*
 * Marks each worker of a spell upgrade room inactive while no upgrade runs, and refreshes worker
 * states on every change event of the room. Awake adds the subscription, and OnDestroy removes it.
 */
using Sh.Rooms.SpellFactory;
using UnityEngine;

namespace Sh.Rooms
{
	public class SpellUpgradeFactoryWorkersInactiveStateHolder : WorkersInactiveStateHolder
	{
		private  SpellUpgradeFactoryRoom         _spellUpgradeFactory;

		protected override void Awake()
		{
			base.Awake();
			_spellUpgradeFactory = gameObject.GetComponent<SpellUpgradeFactoryRoom>();
			_spellUpgradeFactory.OnChanged.Add(UpdateWorkersInactiveState);
		}

		protected void OnDestroy()
		{
			if (_spellUpgradeFactory != null)
			{
				_spellUpgradeFactory.OnChanged.Remove(UpdateWorkersInactiveState);
			}
		}

		protected override void UpdateWorkerInactiveState(Sh.Units.Unit unit)
		{
			unit.SetInactive(!_spellUpgradeFactory.IsUpgradingNow());
		}
	}
}
