/*
 * A short state between pressing a unit and dragging it. If one touch is still down once the delay
 * has passed, it becomes a unit drag. Lifting the finger, or moving past the threshold first,
 * returns to the default state.
 */
using UnityEngine;

namespace Sh.LocationState
{
	using Units;

	class MainStatePreDragUnit: MainStateBase
	{
		/// <summary>
		/// This is compared with GameTime.MillisecondsFromStart, which is also in milliseconds.
		/// </summary>
		private const long DragDelay = 200; //ms
		private const float DragThreshold = 10f;

		private long _dragStartTimestamp;

		private Unit _unit;
		private readonly int _touchId;
		private readonly Vector2 _startScreenPosition;
		private readonly bool _child;
		
		public MainStatePreDragUnit(Unit unit, int touchId, Vector2 startScreenPosition)
		{
			_unit = unit;
			// For child units, Update never switches to dragging, so only release, movement or
			// pause ends this state.
			_child = unit.IsChild();
			_touchId = touchId;
			_startScreenPosition = startScreenPosition;
		}

		public override void OnEndPress(Vector2 screenPosition, int touchId)
		{
			Game.Instance.Location.SetState(MainStateDefault.Instance);
		}

		public override void OnEnter()
		{
			base.OnEnter();
			_dragStartTimestamp = GameTime.MillisecondsFromStart;
		}

		public override void OnExit()
		{
			DisableMainButtons();
			_unit = null;
		}

		public override void Update()
		{
			var dragDelay = DragDelay;
			// For example, a press at 1000 ms turns into a drag on the first update after 1200 ms,
			// but only if exactly one touch remains.
			if(!_child && GameTime.MillisecondsFromStart - _dragStartTimestamp > dragDelay && Input.touchCount == 1)
			{
				Game.Instance.Location.SetState(new MainStateDragUnit(_unit, _touchId, _startScreenPosition));
			}
		}

		public override void ContinueDrag(Vector3 position, Vector2 screenPosition, int touchId)
		{
			// The threshold is in screen units: a move of exactly 10 keeps the press pending, and
			// anything more cancels it.
			if((_startScreenPosition - screenPosition).magnitude > DragThreshold)
			{
				Game.Instance.Location.SetState(MainStateDefault.Instance);
			}
		}

		public override bool SwitchToMainStateDefaultOnApplicationPause
		{
			get { return true; }
		}

		protected override bool HasMainButtons()
		{
			return true;
		}

		protected override bool SwitchToEditorAllowed()
		{
			return false;
		}

		public override bool TryForceExitOnShowWindow()
		{
			Game.Instance.Location.SetState(MainStateDefault.Instance);
			return true;
		}
	}
}
