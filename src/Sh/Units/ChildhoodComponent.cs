using Sh.ServerInteraction;
using UnityEngine;

namespace Sh.Units
{
	/// <summary>
	/// A unit born on the location is a child for the time its child state gives; when that has
	/// run out it grows up: the unit drops this component and shows as an adult.
	/// </summary>
	public class ChildhoodComponent : TimeDependedBehaviour, IUnitStateHolder
	{
		private UnitEntry.Types.ChildState _state;
		private Unit _unit;

		protected override void Awake()
		{
			base.Awake();
			_unit = GetComponent<Unit>();
		}

		public static bool CanBeAppliedToEntry(UnitEntry unitEntry)
		{
			return unitEntry.HasChildState;
		}

		public void Load(UnitEntry entry)
		{
			_state = entry.ChildState;
			_unit.SetChildhoodComponent(this);
		}

		public bool StillChild()
		{
			return GetCurrentDuration() < GetTotalDuration();
		}

		public int GetTotalDuration()
		{
			return _state == null ? 0 : _state.Duration;
		}

		/// <summary>
		/// Time spent growing up so far, from 0 to the total duration.
		/// </summary>
		public int GetCurrentDuration()
		{
			return _state == null ? 0 : Mathf.Clamp(GameTime.ServerTime - _state.StartTime, 0, _state.Duration);
		}

		public int GetLeftTime()
		{
			return GetTotalDuration() - GetCurrentDuration();
		}

		public override void UpdateGameTime()
		{
			if (_state == null || StillChild())
				return;

			_unit.SetChildhoodComponent(null);
			_unit.VisualController.SetDirty();
			Destroy(this);
		}
	}
}
