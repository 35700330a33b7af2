/*
 * Keeps a room's workers inactive unless a diffuse is running. It hooks the base holder's
 * UpdateWorkersInactiveState to the GemstonesRoom diffuse-change event on the same object, and
 * unhooks it on destroy.
 */
using Sh.Units;

namespace Sh.Rooms.Gemstomes
{
	public class GemsonesRoomWorkersInactiveStateHolder : WorkersInactiveStateHolder
	{
		private GemstonesRoom _room;

		protected override void Awake()
		{
		    base.Awake();
		    _room = gameObject.GetComponent<GemstonesRoom>();
		    _room.OnDiffuseStateChanged += UpdateWorkersInactiveState;
		}

		protected void OnDestroy()
		{
		    if (_room != null)
		    {
		        _room.OnDiffuseStateChanged -= UpdateWorkersInactiveState;
		    }
		}

		protected override void UpdateWorkerInactiveState(Unit unit)
		{
		    // A worker is inactive when there is no diffuse, and also when the diffuse is complete
		    // but not yet collected.
		    unit.SetInactive(!_room.IsDiffusePerformed());
		}
	}
}
