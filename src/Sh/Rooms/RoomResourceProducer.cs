/*
 * Turns a room's production rate into whole resource units held in the room's own storage, which
 * the player later collects into the location's shared resources. Each UpdateGameTime call runs
 * TryProduce. TryProduce credits at most one production interval per call, adding the base rate
 * plus a worker-stat bonus as an exact Rational and carrying any fraction forward. Storage is
 * capped at the article's capacity, and workers are set inactive whenever it is full.
 * InitWithRoomProto must run before production or collection, because Article and the interval
 * come from it. Load, Save, stacking and construction callbacks keep the start time, storage and
 * remainder consistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using UnityEngine;

namespace Sh.Rooms
{
	public class RoomResourceProducer : TimeDependedBehaviour, IRoomStateHolder, IConstructionListener, IRoomStackListener, IWorkerListener, IResourceCollector
	{
		/// <summary>
		/// Stored amounts by resource type. Usually only the producible resource appears, but
		/// stacking merges in whatever the other rooms held.
		/// </summary>
		private ResourcesCollection _storageCollection;

		/// <summary>
		/// Start of the interval now being accumulated. It is compared against GameTime.ServerTime,
		/// and the rate math treats the interval as seconds.
		/// </summary>
		private int _startProductionTime;

		private int _productionInterval;

		private int _collectThreshold;

		private RoomState _state;

		private RoomBase _baseRoom;

		private WorkersContainer _workers;

		public ProductionArticle Article { get; private set; }

		private ResourceProducerCollectDisplay _display;

		/// <summary>
		/// Fraction of a unit carried between intervals so that slow rates are not lost to
		/// truncation. It is reset whenever storage hits capacity or the stack changes.
		/// </summary>
		private Rational _producedRemainder = new Rational(0, 1);

		/// <summary>
		/// Per-hour output added for each point of the workers' summed stat, taken from the article
		/// in InitWithRoomProto.
		/// </summary>
		private Rational _unitStatCoefficient = new Rational(0, 1);

		public int GetProductionInterval()
		{
			return _productionInterval;
		}

		protected override void Awake()
		{
			base.Awake();
			_baseRoom = GetComponent<RoomBase>();
			_state = gameObject.GetComponent<RoomState>();
			_storageCollection = new ResourcesCollection();
			_workers = GetComponent<WorkersContainer>();
		}

		/// <summary>
		/// The display is fetched here rather than in Awake, so OnConstructionComplete null-checks
		/// it in case it runs before Start.
		/// </summary>
		protected void Start()
		{
			_display = GetComponent<ResourceProducerCollectDisplay>();
			if (!_baseRoom.IsUnderConstruction())
			{
				_display.OnReadyToCollect(IsReadyToCollect());
			}
		}

		public override void UpdateGameTime()
		{
			TryProduce();
		}

		private void TryProduce()
		{
			if (_baseRoom.IsUnderConstruction())
			{
				return;
			}
			int nextProductionTime = _startProductionTime + _productionInterval;
			if (nextProductionTime > GameTime.ServerTime)
			{
				return;
			}
			// The timer moves by exactly one interval, not to the current time, so later calls
			// catch up on missed intervals. It moves before the active and full checks, so those
			// intervals are skipped rather than deferred.
			_startProductionTime = nextProductionTime;
			if (!_state.IsActive)
			{
				return;
			}
			if (IsFull())
			{
				SetWorkersInactiveIfNeeded();
				return;
			}
			int workersStatSum = _baseRoom.GetWorkers().Sum((Unit unit) => unit.GetStats().GetBaseWithModifiers(Article.UnitStatInfluence.Stat).ExactInt());
			// Example: a per-second rate of 1/60, an interval of 60, a coefficient of 1/2 and a
			// stat sum of 30 give 0 + 1 + 1/2·30·60/3600 = 5/4.
			Rational produced = _producedRemainder + Article.ProductionPerSecond * _productionInterval + _unitStatCoefficient * workersStatSum * new Rational(_productionInterval, 3600);
			// Integer division truncates, so 5/4 yields 1 whole unit and leaves 1/4 after the
			// subtraction below. Load rejects negative remainders.
			int wholeUnits = produced.Numerator() / produced.Denominator();
			if (wholeUnits != 0)
			{
				produced -= new Rational(wholeUnits * produced.Denominator(), produced.Denominator());
			}
			_producedRemainder = produced;
			if (wholeUnits != 0)
			{
				ResourcesCollection resourcesCollection = new ResourcesCollection();
				resourcesCollection[Article.ProducibleResource] = wholeUnits;
				_storageCollection += resourcesCollection;
				// Reaching capacity clamps the stored amount and throws away the accumulated
				// fraction.
				if (_storageCollection[Article.ProducibleResource] >= Article.Capacity)
				{
					_storageCollection[Article.ProducibleResource] = Article.Capacity;
					_producedRemainder = new Rational(0, 1);
				}
				_display.OnReadyToCollect(IsReadyToCollect());
			}
		}

		/// <summary>
		/// Previews one interval with the same formula without changing any state. It ignores
		/// capacity, active state and construction, and counts whole units by repeated subtraction.
		/// </summary>
		public ResourcesCollection CalculateNextProduction()
		{
			int workersStatSum = _baseRoom.GetWorkers().Sum((Unit unit) => unit.GetStats().GetBaseWithModifiers(Article.UnitStatInfluence.Stat).ExactInt());
			Rational produced = _producedRemainder + Article.ProductionPerSecond * _productionInterval + _unitStatCoefficient * workersStatSum * new Rational(_productionInterval, 3600);
			int wholeUnits = 0;
			while (produced.Numerator() >= produced.Denominator())
			{
				produced -= new Rational(produced.Denominator());
				wholeUnits++;
			}
			return new ResourcesCollection
			{
				[Article.ProducibleResource] = wholeUnits
			};
		}

		public bool IsFull()
		{
			return _storageCollection.Opt(Article.ProducibleResource, 0) >= Article.Capacity;
		}

		/// <summary>
		/// Ready as soon as any stored type reaches the article's collect threshold.
		/// </summary>
		public bool IsReadyToCollect()
		{
			return _storageCollection != null && _storageCollection.Any((KeyValuePair<ResourceType, int> a) => a.Value >= _collectThreshold);
		}

		public void InitWithRoomProto(Room roomProto)
		{
			Article = roomProto.GetExtension(ProductionArticle.Ext);
			_productionInterval = DataHelper.GlobalSettings.RoomProductionInterval;
			_collectThreshold = Article.CollectThreshold;
			_unitStatCoefficient = Rational.FromDouble(Article.UnitStatInfluence.Coefficient);
		}

		public void Load(RoomEntry roomEntry)
		{
			// With no saved production data the room starts empty and its timer starts now.
			ProductionRoomEntry extension = roomEntry.GetExtension(ProductionRoomEntry.Ext);
			if (extension == null)
			{
				_storageCollection = new ResourcesCollection();
				_startProductionTime = GameTime.ServerTime;
			}
			else
			{
				_storageCollection = ResourcesCollection.CreateFromData(extension.Storing);
				_startProductionTime = extension.StartProductionTimestamp;
				_producedRemainder = Rational.FromProto(extension.ProducedRemainder);
				// A saved remainder with a negative numerator or a non-positive denominator aborts
				// loading.
				if (_producedRemainder.Numerator() < 0 || _producedRemainder.Denominator() <= 0)
				{
					throw new Exception(string.Empty);
				}
			}
			SetWorkersInactiveIfNeeded();
		}

		public void Save(RoomEntry builder)
		{
			// Credits at most one due interval before writing, then drops zero entries so that
			// only non-empty amounts are saved.
			TryProduce();
			List<ResourceType> emptyTypes = new List<ResourceType>();
			foreach (KeyValuePair<ResourceType, int> stored in _storageCollection)
			{
				if (stored.Value == 0)
				{
					emptyTypes.Add(stored.Key);
				}
			}
			emptyTypes.ForEach(delegate(ResourceType item)
			{
				_storageCollection.Remove(item);
			});
			ProductionRoomEntry productionEntry = new ProductionRoomEntry(_storageCollection.ToData(), _startProductionTime, _producedRemainder.ToProto());
			builder.SetExtension(ProductionRoomEntry.Ext, productionEntry);
		}

		public ResourcesCollection Collect(bool silent = false)
		{
			int serverTime = GameTime.ServerTime;
			// Snapshot taken before any deduction, used only in the debug report.
			ResourcesCollection snapshot = _storageCollection.Clone();
			ResourcesCollection maxPossibleResources = GetMaxPossibleResources(withBonus: true);
			// Empty when no stored type fits into the location's free space, and also when storage
			// holds nothing.
			if (maxPossibleResources.IsEmpty())
			{
				if (!silent)
				{
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CollectResources.Failed.StorageFull"), ColorUtils.Warning);
				}
				return maxPossibleResources;
			}
			ResourcesCollection baseResources = GetMaxPossibleResources(withBonus: false);
			// The bonus is what the bonus formula adds on top of the base amounts. Only the base
			// amounts leave storage further down, yet the full amount is credited.
			ResourcesCollection bonusResources = maxPossibleResources - baseResources;

            Game.Instance.Location.OurResources.DeltaResources(maxPossibleResources);
            // Base output of one interval, rounded up, for the debug report.
            int resourceProduction = Mathf.CeilToInt(Article.ProductionPerHour * (_productionInterval / 3600f));
            int previousCyclesProduction = (BonusCoefficientManager.GetResourceCycleProduction(Article, _baseRoom));
            
            CollectResourcesCommand.SendDebug(_baseRoom.Id, maxPossibleResources, serverTime, Game.Instance.Location.Happiness.GetCurrent(), bonusResources, resourceProduction, previousCyclesProduction - resourceProduction, snapshot, _storageCollection - baseResources);

            _storageCollection -= baseResources;
			foreach (KeyValuePair<ResourceType, int> reducedPair in baseResources)
			{
				int baseAmount = reducedPair.Value;
				int bonusAmount = bonusResources[reducedPair.Key];
				// Shows text such as "5 + 2" when a bonus applies, otherwise just "5".
				string bonusText = ((bonusAmount > 0) ? (" + " + bonusAmount) : string.Empty);
				string message = $"{baseAmount}{bonusText}";
				CollectedResourcesFlight.ShowFlyingTextOnRoom(_baseRoom.gameObject, _baseRoom.GetSizeInMeters(), message, ColorUtils.ResourceColors[reducedPair.Key], isLeitmotif: false);
			}
			SetWorkersInactiveIfNeeded();
			Main.Instance.Audio.PlaySound(Article.CollectSound);
			_display.OnReadyToCollect(IsReadyToCollect());
			return maxPossibleResources;
		}

		public ResourceType GetProducibleResource()
		{
			return Article.ProducibleResource;
		}

		public bool HasCollectSound()
		{
			return true;
		}

		private ResourcesCollection GetMaxPossibleResources(bool withBonus)
		{
			LocationResourcesCollection ourResources = Game.Instance.Location.OurResources;
			ResourcesCollection resourcesCollection = new ResourcesCollection();
			foreach (KeyValuePair<ResourceType, int> stored in _storageCollection)
			{
				int amount;
				if (withBonus)
				{
					// The amount is limited by the location's free space (Max minus Current). Zero
					// or negative results leave that type out.
					amount = Mathf.Min(BonusCoefficientManager.GetCollectResourceAmount(stored.Value, stored.Key), ourResources.Max.Opt(stored.Key, 0) - ourResources.Current.Opt(stored.Key, 0));
				}
				else
				{
					amount = Mathf.Min(stored.Value, ourResources.Max.Opt(stored.Key, 0) - ourResources.Current.Opt(stored.Key, 0));
				}
				if (amount > 0)
				{
					resourcesCollection[stored.Key] = amount;
				}
			}
			return resourcesCollection;
		}

		public void OnConstructionStarted()
		{
			// Only new construction restarts the timer here. Other build types leave it alone.
			if (_baseRoom.GetBuildState().GetBuildType() == RoomEntry.Types.BuildType.CONSTRUCT)
			{
				_startProductionTime = GameTime.ServerTime;
			}
		}

		public void OnConstructionComplete()
		{
			// Restarting the timer means time spent under construction produces nothing.
			_startProductionTime = GameTime.ServerTime;
			SetWorkersInactiveIfNeeded();
			if (_display != null)
			{
				_display.OnReadyToCollect(IsReadyToCollect());
			}
		}

		public void OnInstantUpgrade()
		{
			SetWorkersInactiveIfNeeded();
		}

		public void CancelGrade()
		{
			OnConstructionComplete();
		}

		public void OnStack(List<RoomBase> stackedRooms)
		{
			foreach (RoomBase stackedRoom in stackedRooms)
			{
				// Storage from the merged rooms is summed without a capacity clamp. Timing and
				// remainder restart below.
				_storageCollection += stackedRoom.GetComponent<RoomResourceProducer>()._storageCollection;
			}
			_startProductionTime = GameTime.ServerTime;
			_producedRemainder = new Rational(0, 1);
		}

		/// <summary>
		/// Replaces this room's storage with a share of the unstacked room's storage. Example: 10
		/// units with stack size 3 give 3 to each room and 3 + 1 = 4 to the source. Only the
		/// producible resource is then clamped to capacity.
		/// </summary>
		public void OnUnstack(RoomBase unstackedRoom, bool isSource)
		{
			ResourcesCollection resourcesCollection = new ResourcesCollection();
			int stackSize = unstackedRoom.Room.StackSize;
			foreach (KeyValuePair<ResourceType, int> stored in unstackedRoom.GetResourceProducer()._storageCollection)
			{
				int share = stored.Value / stackSize;
				resourcesCollection[stored.Key] = share;
				if (isSource)
				{
					resourcesCollection[stored.Key] += stored.Value % stackSize;
				}
			}
			_storageCollection = resourcesCollection;
			if (_storageCollection.Opt(Article.ProducibleResource, 0) > Article.Capacity)
			{
				_storageCollection[Article.ProducibleResource] = Article.Capacity;
			}
			_startProductionTime = GameTime.ServerTime;
			_producedRemainder = new Rational(0, 1);
		}

		public int GetCurrentValueByType(ResourceType productionType)
		{
			return _storageCollection.Contains(productionType) ? _storageCollection[productionType] : 0;
		}

		/// <summary>
		/// A per-hour estimate in float, rounded up, that ignores the carried remainder. It returns
		/// 0 only while the room is being newly constructed.
		/// </summary>
		public int GetCurrentProductionInHour()
		{
			BuildStateHolder buildState = _baseRoom.GetBuildState();
			if (buildState != null && buildState.GetBuildType() == RoomEntry.Types.BuildType.CONSTRUCT)
			{
				return 0;
			}
			int workersStatSum = _baseRoom.GetWorkers().Sum((Unit unit) => unit.GetStats().GetBaseWithModifiers(Article.UnitStatInfluence.Stat).ExactInt());
			return Mathf.CeilToInt((float)Article.UnitStatInfluence.Coefficient * workersStatSum + Article.ProductionPerHour);
		}

		private void SetWorkersInactiveIfNeeded()
		{
			// Every worker gets the same flag, re-read from IsFull for each one.
			foreach (Unit worker in _workers)
			{
				worker.SetInactive(IsFull());
			}
		}

		public void OnAddWorker(Unit unit)
		{
			unit.SetInactive(IsFull());
		}

		public void OnRemoveWorker(Unit unit)
		{
		}
	}
}
