/*
 * Marks each worker of a spell factory inactive while the factory has no production, and refreshes
 * worker states whenever the production queue changes. Awake subscribes to the queue event, and
 * OnDestroy unsubscribes.
 */
using Sh.Rooms.SpellFactory;
using UnityEngine;

namespace Sh.Rooms
{
	public class SpellFactoryWorkersInactiveStateHolder : WorkersInactiveStateHolder
	{
		private  SpellFactoryRoom           _spellFactory;

		protected override void Awake()
		{
			base.Awake();
			_spellFactory = gameObject.GetComponent<SpellFactoryRoom>();
			_spellFactory.QueueChanged += OnQueueChanged;
		}

		protected void OnDestroy()
		{
			if (_spellFactory != null)
			{
				_spellFactory.QueueChanged -= OnQueueChanged;
			}
		}

		private void OnQueueChanged(bool added, int index)
		{
			UpdateWorkersInactiveState();
		}

		protected override void UpdateWorkerInactiveState(Sh.Units.Unit unit)
		{
			unit.SetInactive(!_spellFactory.HasProduction());
		}
	}
}
