/*
 * Keeps the queue of units waiting at the location entrance. Put places a unit at a spawn point
 * and adds it. Take removes a unit that has been accepted. GetOutAfter, a coroutine, walks a
 * still-queued unit to the out point, where it is destroyed on arrival. Every add or remove
 * reorders the queue, recounts units, raises ProviderChanged and refreshes main-screen stats.
 * SortQueue gives visible slots, spaced left of the queue head, to the first units in the order
 * and keeps the rest at spawn points. InitQueue registers this provider with the location's queue
 * manager.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Sh.Location.QueuedObjectsManagement;
using Sh.Utils.Log;
using Sh.Animations;
using Sh.Settings;
using Sh.UnityUI.Screens.MainScreenComponents;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Units
{
	public class SpawnSystem : IQueuedObjectsProvider
	{
		public event System.Action ProviderChanged;

		/// <summary>
		/// List order is insertion order; slot order is worked out by SortQueue each time and is
		/// not stored.
		/// </summary>
		private readonly List<Unit> _queue = new List<Unit>();

		private int Count
		{
			get
			{
				return _queue.Count;
			}
		}

		public List<Unit> Units
		{
			get
			{
				return _queue;
			}
		}

		private readonly IQueuedObjectNavigationProvider _navigationProvider;

		private ILocationObjectsQueue _queueManager;

		public SpawnSystem()
		{
			_navigationProvider = new NavigationProvider(this);
		}

		public void InitQueue()
		{
			_queueManager = Game.Instance.Location.Queue;
			_queueManager.RegisterProvider(this);
		}

		public void Put(Unit unit, bool immediately)
		{
			unit.transform.position = GetSpawnPoint();
			Add(unit, immediately);
			AfterAddOrRemove();
		}

		public void Take(Unit unit)
		{
			if (!_queue.Contains(unit))
			{
				// Taking a unit that is not queued throws ArgumentException.
				throw new System.ArgumentException();
			}

			unit.SetInQueue(false);
			unit.QueueState = null;

			Remove(unit);
			AfterAddOrRemove();
		}

		private void AfterAddOrRemove()
		{
			Game.Instance.Location.UnitsCounter.RecountUnits();

			if (ProviderChanged != null)
			{
				ProviderChanged.Invoke();
			}
			
			Game.Instance.TryToUpdateStatsOnMainScreen();
		}

		public IEnumerator GetOutAfter(Unit unit, float seconds)
		{
			if (seconds > 0)
			{
				yield return new WaitForSeconds(seconds);
			}

			// During the wait the unit may have been taken or left the queue; in that case nothing
			// happens.
			if (!_queue.Contains(unit))
			{
				yield break;
			}
			if (!unit.InQueue)
			{
				yield break;
			}

			NotAcceptedAi notAcceptedAi = unit.gameObject.GetComponent<NotAcceptedAi>();
			if (notAcceptedAi != null)
			{
				// DestroyImmediate is used rather than Destroy, so the old components are gone
				// before MoveUnitToPoint adds a fresh UnitGoToPointAi.
				Object.DestroyImmediate(notAcceptedAi);
			}

			UnitGoToPointAi goToPointAi = unit.gameObject.GetComponent<UnitGoToPointAi>();
			if (goToPointAi != null)
			{
				Object.DestroyImmediate(goToPointAi);
			}

			MoveUnitToPoint(unit, GetOutPoint(), false);
			// The unit leaves the queue at once while it walks away, so the remaining units
			// re-sort immediately.
			Remove(unit);
			Game.Instance.Location.Units.RemoveSelectionUnit(unit);
			AfterAddOrRemove();
		}

		private void Add(Unit unit, bool immediately)
		{
			_queue.Add(unit);
			SortQueue(immediately);
		}

		private void Remove(Unit unit)
		{
			if (!_queue.Contains(unit))
			{
				return;
			}
			_queue.Remove(unit);
			SortQueue(false);
		}
		
		public void SortQueue(bool immediately)
		{

			if (!Game.LocationExists())
			{
				Logger.Warning("SpawnSystem.SortQueue no location");
				return;
			}
			for (int i = 0; i < _queue.Count; ++i)
			{
				Unit unit = _queue[i];
				// Destroyed Unity objects compare equal to null. They are dropped, and i steps
				// back so the element that shifted down is not skipped.
				if (unit == null)
				{
					Logger.Warning("SpawnSystem.SortQueue unit is destroyed");
					_queue.RemoveAt(i);
					--i;
					continue;
				}

				NotAcceptedAi notAcceptedAi = unit.gameObject.GetComponent<NotAcceptedAi>();
				if (notAcceptedAi != null)
				{
					Object.DestroyImmediate(notAcceptedAi);
				}

				UnitGoToPointAi goToPointAi = unit.gameObject.GetComponent<UnitGoToPointAi>();
				if (goToPointAi != null)
				{
					Object.DestroyImmediate(goToPointAi);
				}
			}

			// While any remaining unit has a queue state or is marked important, one unit is
			// placed per pass. The first important unit scanned wins; otherwise the one with the
			// least time left wins. Its slot is the count already placed. When none remain, the
			// rest keep list order. Example: [A plain, B 30 left, C 10 left] gives C slot 0, B
			// slot 1, A slot 2.
			List<Unit> toSort = new List<Unit>(_queue);
			while (toSort.Count > 0)
			{
				bool hasImportantUnit = toSort.Any(x => x.QueueState != null || x.ImportantQueueState);
				if (hasImportantUnit)
				{
					//least one unit with QueueState
					int indexToUse = 0;
					int leftTimeMin = int.MaxValue;

					for (int i = 0; i < toSort.Count; ++i)
					{
						Unit itUnit = toSort[i];
						if (itUnit.QueueState != null && itUnit.QueueState.StartTime + itUnit.QueueState.Duration - GameTime.ServerTime < leftTimeMin)
						{
							indexToUse = i;
							leftTimeMin = itUnit.QueueState.StartTime + itUnit.QueueState.Duration - GameTime.ServerTime;
						}
						if (itUnit.ImportantQueueState)
						{
							indexToUse = i;
							break;
						}
					}
					Unit unit = toSort[indexToUse];
					UpdatePosition(unit, _queue.Count - toSort.Count, immediately);
					toSort.RemoveAt(indexToUse);
				}
				else
				{
					for (int i = 0; i < toSort.Count; ++i)
					{
						Unit unit = toSort[i];
						UpdatePosition(unit, _queue.Count - toSort.Count + i, immediately);
					}
					toSort.Clear();
				}
			}
		}

		private void UpdatePosition(Unit unit, int index, bool immediately)
		{
			// Indices below the visible queue size stand 1.5 units further left per index from the
			// head; for example, index 2 stands 3 units left. Later indices wait at a spawn point.
			if (index < GetVisibleQueueSize())
			{
				int indexOnTable = index % GetVisibleQueueSize();

				Vector3 position = GetQueueHeadPoint();
				position.x -= indexOnTable * GetDistanceBetweenElements();
				MoveUnitToPoint(unit, position, immediately);
			}
			else
			{
				MoveUnitToPoint(unit, GetSpawnPoint(), immediately);
			}
		}

		private void MoveUnitToPoint(Unit unit, Vector3 position, bool immediately)
		{
			if (immediately)
			{
				unit.transform.position = position;
				OnMovementComplete(unit);
			}
			else
			{
				NotAcceptedAi notAcceptedAi = unit.gameObject.GetComponent<NotAcceptedAi>();
				if (notAcceptedAi != null)
				{
					Object.DestroyImmediate(notAcceptedAi);
				}

				UnitGoToPointAi goToPointAi = unit.gameObject.AddComponent<UnitGoToPointAi>();

				AnimationDirection direction = position.x > unit.transform.position.x ? AnimationDirection.RIGHT : AnimationDirection.LEFT;
				// Walking takes 4 s in a tutorial other than the main one, and otherwise 2 to 4 s.
				// A random start delay of up to 0.25 s staggers units that start together.
				float moveTime = IsExpeditiouslyMoveNeeded() ? 4f : 2f + Random.Range(0f, 2f);
				goToPointAi.Init(unit, position, OnMovementComplete, direction, moveTime);
				goToPointAi.SetStartAfter(Random.Range(0, 0.25f));
			}
		}

		private void OnMovementComplete(Unit unit)
		{
			// A unit that reaches exactly the out point is leaving, so it is destroyed. Any other
			// arrival turns right and gets NotAcceptedAi if it lacks one.
			if (unit.transform.position == GetOutPoint())
			{
				Game.Instance.Location.Units.DestroyUnit(unit);
			}
			else
			{
				unit.SkeletonAnimation.SetDirection(AnimationDirection.RIGHT);
				NotAcceptedAi notAcceptedAi = unit.gameObject.GetComponent<NotAcceptedAi>();
				if (notAcceptedAi == null)
				{
					unit.gameObject.AddComponent<NotAcceptedAi>();
				}
			}
		}

		public static Vector3 GetSpawnPoint()
		{
			return new Vector3(IsExpeditiouslyMoveNeeded() ? -20f :  Random.Range(-47f, -46f), 0.22f, Random.Range(0.9f, 1.72f));
		}

		private Vector3 GetQueueHeadPoint()
		{
			return LocationObjectsQueue.HeadPosition + _positionShift;
		}

		public static Vector3 GetOutPoint()
		{
			return new Vector3(-57f, 0.22f, 1.5f);
		}

		private static float GetDistanceBetweenElements()
		{
			return 1.5f;
		}

		private static int GetVisibleQueueSize()
		{
			return GameSettings.UnitQueueSize;
		}

		private static bool IsExpeditiouslyMoveNeeded()
		{
			Tutorial.TutorialManager tutorial = Main.Instance.Session.Tutorial;
			return tutorial.IsUnderAnyTutorial() && !tutorial.IsUnderMainTutorial();
		}

		public QueuedObjectsProviderPriority GetPriority()
		{
			return QueuedObjectsProviderPriority.PlacementOnLocation.Units;
		}

		public Vector3 GetShift()
		{
			return new Vector3(-2, 0, 0);
		}

		private Vector3 _positionShift = Vector3.zero;

		private Vector3 GetGuiOffset()
		{
			return new Vector3(0f, 2f, 0f);
		}

		public bool Visible()
		{
			return _queue.Count > 0;
		}

		public void SetShift(Vector3 shiftPosition)
		{
			// An unchanged shift does nothing; a new shift snaps every unit to its slot
			// immediately.
			if (shiftPosition == _positionShift)
			{
				return;
			}
			_positionShift = shiftPosition;
			SortQueue(true);
		}

		public IQueuedObjectNavigationProvider GetNavigationProvider()
		{
			return _navigationProvider;
		}

		private class NavigationProvider : IQueuedObjectNavigationProvider
		{
			private readonly SpawnSystem _system;

			public NavigationProvider(SpawnSystem spawnSystem)
			{
				_system = spawnSystem;
			}

			/// <summary>
			/// The bubble sits above the shifted queue head and shows the number of queued units.
			/// </summary>
			public Vector3 GetBubblePosition()
			{
				return  _system.GetQueueHeadPoint() + _system.GetGuiOffset();
			}

			public bool IsActive()
			{
				return _system.Count > 0;
			}

			public void DisplayInBubble(IQueuedObjectIcon queuedObjectsObserver)
			{
				queuedObjectsObserver.ShowUnits(_system.Count);
			}

			public QueuedObjectsProviderPriority GetBubblePriority()
			{
				return QueuedObjectsProviderPriority.Bubble.Units;
			}
		}
	}
}
