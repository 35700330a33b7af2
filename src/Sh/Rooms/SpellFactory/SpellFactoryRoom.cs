/*
 * Keeps the client-side spell production state of one room: a queue of spell ids, stacks of
 * finished spells, and spells placed in numbered battle slots. Only the head of the queue is
 * timed, through a RoomPortionedProcess whose base time and reduction come from the nested
 * supplier; UpdateGameTime completes the head once its finish time passes, and each path that
 * removes the head starts a new process for the next entry. Player actions change local state and
 * resources, send a request to the server, then raise QueueChanged, ReadySpellsChanged or
 * BattleSlotChanged for the UI. Load and Save map the state to and from the RoomEntry extension,
 * and InitWithRoomProto must run before anything reads _article, _room or _workers. Worker,
 * clothes and feature hooks that fire before a change ask the process to recalculate its completed
 * portion.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Checkers;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.Rooms.StateListeners;
using Sh.UnityUI.GuiSystem;
using Log = Sh.Utils.Log;
using UnityEngine;

namespace Sh.Rooms.SpellFactory
{
	/// <summary>
	/// Acts as a MonoBehaviour-style component next to a RoomBase, and receives game-time ticks
	/// plus worker, clothes and location-feature notifications through the listed interfaces.
	/// </summary>
	public class SpellFactoryRoom : TimeDependedBehaviour, IRoomStateHolder,
		IAforeWorkerListener, IWorkerClothesListener, ILocationFeaturesStateListener
	{
		/// <summary>
		/// Gives the production process its inputs on demand, always for the spell at the head of
		/// the owner's queue.
		/// </summary>
		private class PortionedProcessDataSupplier : RoomPortionedProcess.IDataSupplier
		{
			private readonly SpellFactoryRoom _holder;

			public PortionedProcessDataSupplier(SpellFactoryRoom holder)
			{
				_holder = holder;
			}

			/// <summary>
			/// Reads _queue[0], so it may only be called while the queue is non-empty.
			/// </summary>
			public int GetBaseTime()
			{
				return _holder.GetBaseSpellProductionTime(_holder._queue[0]);
			}

			/// <summary>
			/// Adds the worker-based coefficient and the integrated feature reduction; for instance
			/// 0.1 from workers and 0.05 from the feature give 0.15.
			/// </summary>
			public double GetReductionCoefficient()
			{
				double reductionCoefficient = BonusCoefficientManager.CalculateCraftTimeReductionCoefficient(_holder._workers);
				if (Main.Instance.Session.Features.HasFeature(LocationFeature.Types.FeatureType.SPELL_PRODUCTION_TIME_REDUCTION))
				{
					TimeReductionFeatureIntegrator featureIntegrator =
						Main.Instance.Session.Features.GetFeature<TimeReductionFeatureIntegrator>(LocationFeature.Types.FeatureType.SPELL_PRODUCTION_TIME_REDUCTION);
					reductionCoefficient += featureIntegrator.GetIntegratedTimeReduction();
				}
				return reductionCoefficient;
			}
		}

		/// <summary>
		/// Room settings extension with Capacity and BattleSlotsCount; null until InitWithRoomProto
		/// runs.
		/// </summary>
		private Settings.SpellFactoryArticle _article;
		/// <summary>
		/// Timer for the queue head; non-null whenever the queue is non-empty, and set to null by
		/// some paths when the queue empties.
		/// </summary>
		private RoomPortionedProcess _productionPortion;
		private WorkersContainer _workers;
		private RoomBase _room;

		/// <summary>
		/// AddSpellToReady and AddSpellFromReward merge into an existing stack with the same id,
		/// and PlaceSpellToSlot drops a stack when its count reaches zero.
		/// </summary>
		private readonly List<SpellStack> _readySpells = new List<SpellStack>();
		/// <summary>
		/// Index 0 is the spell being timed; later entries wait and are only started when they
		/// become the head.
		/// </summary>
		private readonly List<int> _queue = new List<int>();
		/// <summary>
		/// Each entry carries its own Index in [0, BattleSlotsCount); list order is not slot order,
		/// because moves remove and re-append entries.
		/// </summary>
		private readonly List<SpellSlot> _slots = new List<SpellSlot>();

		public event Action ArticleChanged;
		public delegate void BattleSlotChangedDelgate(int slotIndex);
		public event BattleSlotChangedDelgate BattleSlotChanged;
		/// <summary>
		/// added is true for an insertion and false for a removal; index is the queue position
		/// affected.
		/// </summary>
		public delegate void QueueChangedDelegate(bool added, int index);
		public event QueueChangedDelegate QueueChanged;
		public delegate void ReadySpellsChangedDelegate();
		public event ReadySpellsChangedDelegate ReadySpellsChanged;

		public Settings.Room BaseArticle
		{
			get { return _room.Room; }
		}

		public Settings.SpellFactoryArticle Article
		{
			get { return _article; }
		}

		public RoomBase Base
		{
			get { return _room; }
		}

		override protected void Awake()
		{
			base.Awake();
			// The progress bar manager is attached and given this room as soon as the component
			// wakes.
			gameObject.AddComponent<SpellFactoryProgressBarManager>().Init(this);
		}

		public IEnumerable<ISpellStack> GetReadySpells()
		{
			return _readySpells.Cast<ISpellStack>();
		}

		public IEnumerable<SpellSlot> GetSlots()
		{
			return _slots;
		}

		/// <summary>
		/// Counts each slot as one spell and adds the counts of the ready stacks into one stack per
		/// id; slots holding spell 5 twice plus a ready stack (5, 3) give a single stack (5, 5).
		/// Queued spells are not included.
		/// </summary>
		public IList<ISpellStack> GetAllProducedSpells()
		{
			Dictionary<int, SpellStack> spellTable = new Dictionary<int, SpellStack>();

			foreach (SpellSlot slot in _slots)
			{
				// Slots with a non-positive id are treated as empty and skipped.
				if (slot.SpellId <= 0)
				{
					continue;
				}

				SpellStack spellStack;
				if (spellTable.ContainsKey(slot.SpellId))
				{
					spellStack = spellTable[slot.SpellId];
				}
				else
				{
					spellStack = new SpellStack(slot.SpellId, 0);
					spellTable[slot.SpellId] = spellStack;
				}

				spellStack.IncreaseCount();
			}

			foreach (ISpellStack readySpell in GetReadySpells())
			{
				SpellStack spellStack;
				if (spellTable.ContainsKey(readySpell.SpellId))
				{
					spellStack = spellTable[readySpell.SpellId];
				}
				else
				{
					spellStack = new SpellStack(readySpell.SpellId, 0);
					spellTable[readySpell.SpellId] = spellStack;
				}

				// Adds readySpell.Count by repeated increments, since the stack is only changed
				// through IncreaseCount.
				for (int i = 0; i < readySpell.Count; i++)
				{
					spellStack.IncreaseCount();
				}
			}

			return spellTable.Values.Cast<ISpellStack>().ToList();
		}

		/// <summary>
		/// Rebuilds the full merged list on every call and returns 0 when the id is absent.
		/// </summary>
		public int GetProducedSpellCount(int spellId)
		{
			IList<ISpellStack> spells = GetAllProducedSpells();
			ISpellStack foundSpell = spells.FirstOrDefault(spell => spell.SpellId == spellId);
			return foundSpell != null ? foundSpell.Count : 0;
		}

		public ReadOnlyCollection<int> GetQueue()
		{
			// The wrapper is over the live list, so it shows later queue changes without being
			// fetched again.
			return _queue.AsReadOnly();
		}

		override public void UpdateGameTime()
		{
			// The finish time is the real remaining time plus ServerTime, so this fires when no
			// real time is left; at most one spell completes per tick.
			if (HasProduction() && GetProductionFinishTime() <= GameTime.ServerTime)
			{
				CompleteProduction();
			}
		}

		private void CompleteProduction()
		{
			if (!HasProduction())
			{
				Log.Logger.Error("SpellFactory CompleteProduction no production");
				return;
			}

			// The head id is read before RemoveAt, which removes it.
			int readySpellId = _queue[0];
			AddSpellToReady(readySpellId, true);

			_queue.RemoveAt(0);
			// The new process is started after RemoveAt so that the supplier's _queue[0] is the
			// next spell; with an empty queue the process is cleared.
			_productionPortion = _queue.Count > 0 ?
				RoomPortionedProcess.StartFromNow(new PortionedProcessDataSupplier(this)) : null;

			if (QueueChanged != null)
			{
				QueueChanged(false, 0);
			}
		}

		/// <summary>
		/// dispatchEvent is false when the caller raises ReadySpellsChanged itself after further
		/// changes, as PlaceSpellToSlot does.
		/// </summary>
		private void AddSpellToReady(int spellId, bool dispatchEvent)
		{
			SpellStack spellStack = _readySpells.FirstOrDefault(stack => (stack.SpellId == spellId));
			if (spellStack == null)
			{
				spellStack = new SpellStack(spellId, 1);
				_readySpells.Add(spellStack);
			}
			else
			{
				spellStack.IncreaseCount();
			}

			if (dispatchEvent && ReadySpellsChanged != null)
			{
				ReadySpellsChanged();
			}
		}

		/// <summary>
		/// Logs an error and returns 0 when the queue is empty.
		/// </summary>
		public int GetFirstSpellRealFullProductionTime()
		{
			if (!HasProduction())
			{
				Log.Logger.Error("SpellFactory GetFirstSpellFullProductionTime no production");
				return 0;
			}
			return _productionPortion.GetRealFullTime();
		}

		/// <summary>
		/// Takes the production time from the spell's settings at the grade reported by its upgrade
		/// room.
		/// </summary>
		public int GetBaseSpellProductionTime(Settings.Spell spell)
		{
			int grade = GetSpellGrade(spell);
			Spell.Types.Grade spellGrade = spell.GetGrade(grade);

			return spellGrade.ProductionTime;
		}

		private int GetBaseSpellProductionTime(int spellId)
		{
			Settings.Spell spell = DataHelper.Spells.GetSpell(spellId);
			return GetBaseSpellProductionTime(spell);
		}

		/// <summary>
		/// Both this and GetRealLeftProductionTime dereference _productionPortion, so callers check
		/// HasProduction first.
		/// </summary>
		private int GetProductionFinishTime()
		{
			return GetRealLeftProductionTime() + GameTime.ServerTime;
		}

		public int GetRealLeftProductionTime()
		{
			return _productionPortion.GetRealLeftTime();
		}

		/// <summary>
		/// The base remaining time, not the real one, is what diamond prices and force requests
		/// use.
		/// </summary>
		private int GetBaseLeftProductionTime()
		{
			return _productionPortion.GetBaseLeftTime();
		}

		/// <summary>
		/// Falls back to grade 1 when there is no Game instance or no room whose settings id equals
		/// the spell's UpgradeRoomId.
		/// </summary>
		public int GetSpellGrade(Settings.Spell spell)
		{
			if (Game.Instance == null)
			{
				Log.Logger.Error("GetSpellGrade no game");
				return 1;
			}

			RoomBase spellUpgradeRoom = Game.Instance.Location.Rooms
				.FirstOrDefault(room => (room.Room.Id == spell.UpgradeRoomId));

			if (spellUpgradeRoom == null)
			{
				return 1;
			}

			return spellUpgradeRoom.GetSpellUpgradeFactory().GetSpellGrade(spell.Id);
		}

		public bool HasProduction()
		{
			return (_queue.Count > 0);
		}

		/// <summary>
		/// Replaces all three lists with the server entry, skipping entries with non-positive
		/// amounts, unknown spell ids or slot indexes outside the article's range.
		/// </summary>
		public void Load(RoomEntry roomEntry)
		{
			// IsValidSlotIndex reads _article, so InitWithRoomProto must have run before Load.
			SpellFactoryRoomEntry factoryEntry =
				roomEntry.GetExtension(SpellFactoryRoomEntry.Ext);

			_readySpells.Clear();
			foreach (SpellFactoryRoomEntry.Types.ReadySpell readySpell in factoryEntry.ReadySpellsList)
			{
				if (readySpell.Amount <= 0)
				{
					Log.Logger.Warning("Unexpexted spell amount (" + readySpell.Amount + ") while loading spell factory");
					continue;
				}

				if (DataHelper.Spells.ContainsSpell(readySpell.SpellId))
				{
					_readySpells.Add(new SpellStack(readySpell.SpellId, readySpell.Amount));
				}
				else
				{
					Log.Logger.Error("No spell " + readySpell.SpellId + " while loading spell factory");
				}
			}

			_queue.Clear();
			_productionPortion = null;
			if (factoryEntry.HasProduction)
			{
				// The process is restored from the saved portion before the queue is refilled, so
				// the head already has a timer when QueueChanged fires.
				_productionPortion = RoomPortionedProcess.CreateFromServer(
					new PortionedProcessDataSupplier(this), factoryEntry.Production.SpellPortion);
				foreach (int spellId in factoryEntry.Production.QueueList)
				{
					if (DataHelper.Spells.ContainsSpell(spellId))
					{
						_queue.Add(spellId);
						if (QueueChanged != null)
						{
							// QueueChanged is raised once per loaded entry as an insertion;
							// clearing the old queue raises nothing.
							QueueChanged(true, _queue.Count - 1);
						}
					}
					else
					{
						Log.Logger.Error("No spell " + spellId + "  in queue while loading spell factory");
					}
				}
			}

			_slots.Clear();
			foreach (SpellFactoryRoomEntry.Types.SpellSlot spellSlot in factoryEntry.SlotsList)
			{
				if (DataHelper.Spells.ContainsSpell(spellSlot.SpellId) && IsValidSlotIndex(spellSlot.SlotIndex))
				{
					_slots.Add(new SpellSlot(spellSlot.SlotIndex, spellSlot.SpellId));
				}
				else
				{
					Log.Logger.Error("Wrong spell id " + spellSlot.SpellId +
						" or slot index " + spellSlot.SlotIndex + " while loading spell factory");
				}
			}
		}

		/// <summary>
		/// Writes the ready stacks, slots and queue into the RoomEntry extension.
		/// </summary>
		public void Save(RoomEntry builder)
		{
			List<SpellFactoryRoomEntry.Types.ReadySpell> readySpells =
				new List<SpellFactoryRoomEntry.Types.ReadySpell>();
			foreach (SpellStack stack in _readySpells)
			{
				readySpells.Add(
					new SpellFactoryRoomEntry.Types.ReadySpell(stack.SpellId, stack.Count)
				);
			}

			List<SpellFactoryRoomEntry.Types.SpellSlot> spellSlots =
				new List<SpellFactoryRoomEntry.Types.SpellSlot>();
			foreach (SpellSlot slot in _slots)
			{
				spellSlots.Add(
					new SpellFactoryRoomEntry.Types.SpellSlot(slot.Index, slot.SpellId)
				);
			}

			// Empty lists are written as null, and production (queue plus saved portion) only when
			// the queue is non-empty.
			SpellFactoryRoomEntry factoryEntry = new SpellFactoryRoomEntry(
				_readySpells.Count == 0 ? null : readySpells,
				spellSlots.Count == 0 ? null : spellSlots,
				HasProduction() ? new SpellFactoryRoomEntry.Types.Production(_queue.ToList(), _productionPortion.Save()) : null
			);
			builder.SetExtension(SpellFactoryRoomEntry.Ext, factoryEntry);
		}

		/// <summary>
		/// With BattleSlotsCount 3, valid indexes are 0, 1 and 2.
		/// </summary>
		private bool IsValidSlotIndex(int slotIndex)
		{
			return (slotIndex >= 0) && (slotIndex < _article.BattleSlotsCount);
		}

		/// <summary>
		/// Reads the article from the room settings and the RoomBase and workers from the same
		/// GameObject; ArticleChanged fires only when a RoomBase was found.
		/// </summary>
		public void InitWithRoomProto(Settings.Room roomProto)
		{
			_article = roomProto.GetExtension(Settings.SpellFactoryArticle.Ext);
			_room = GetComponent<RoomBase>();

			if (_room == null)
			{
				Log.Logger.Error("SpellFactory InitWithRoomProto no base room");
				return;
			}

			_workers = _room.GetWorkers();
			if (_workers == null)
			{
				Log.Logger.Error("SpellFactory InitWithRoomProto no workers");
			}

			if (ArticleChanged != null)
			{
				ArticleChanged();
			}
		}

		/// <summary>
		/// Counts every queued spell plus ready spells whose settings consume storage; slot spells
		/// are not counted. A queue of 2, a consuming stack of 3 and a non-consuming stack of 4
		/// give 5.
		/// </summary>
		public int GetUsedSpaceInSpells()
		{
			int countInStorage = 0;
			foreach (SpellStack readySpell in _readySpells)
			{
				Settings.Spell proto = DataHelper.Spells.GetSpell(readySpell.SpellId);
				if (!proto.ConsumeStorageSpace)
				{
					continue;
				}
				countInStorage += readySpell.Count;
			}
			return (_queue.Count + countInStorage);
		}

		/// <summary>
		/// Battle slots are subtracted from the shared capacity: Capacity 20, 5 extra from the
		/// feature and 3 battle slots give 22. The feature is read on every call.
		/// </summary>
		public int GetMaxCapacityInSpells()
		{
			int additionalCapacity = 0;
			if (Main.Instance.Session.Features.HasFeature(Settings.LocationFeature.Types.FeatureType.ADDITIONAL_SPELL_PRODUCTION_SLOTS))
			{
				AdditionalValueFeatureIntegrator featureIntegrator =
					Main.Instance.Session.Features.GetFeature<AdditionalValueFeatureIntegrator>(Settings.LocationFeature.Types.FeatureType.ADDITIONAL_SPELL_PRODUCTION_SLOTS);
				additionalCapacity = featureIntegrator.GetAdditionalValue();
			}

			return _article.Capacity + additionalCapacity - _article.BattleSlotsCount;
		}

		public bool HasFreeSpaceInSpells()
		{
			// Strictly less, so at 22 used of 22 nothing more can be queued.
			return (GetUsedSpaceInSpells() < GetMaxCapacityInSpells());
		}

		public void ShowNoFreeSpaceMessage()
		{
			Main.Instance.GuiManager.ShowMessage(GetNoFreeSpaceMessage());
		}

		public string GetNoFreeSpaceMessage()
		{
			// Suggests clearing the queue while production runs, and using spells in battle
			// otherwise.
			return Localization.Get(HasProduction() ?
				"LID.SpellFactory.NoFreeSpaceClearQueue" : "LID.SpellFactory.NoFreeSpaceUseBattle");
		}

		/// <summary>
		/// Validates the spell, free space, room state, owning room and room grade in that order,
		/// logging and returning on the first failure.
		/// </summary>
		public void StartProduction(int spellId)
		{
			Settings.Spell spell = DataHelper.Spells.GetSpell(spellId);
			if (spell == null)
			{
				Log.Logger.Error("SpellFactory StartProduction no spell " + spellId);
				return;
			}

			if (!HasFreeSpaceInSpells())
			{
				Log.Logger.Error("SpellFactory StartProduction no free space");
				return;
			}

			if (_room.IsUnderConstruction())
			{
				Log.Logger.Error("SpellFactory StartProduction room is under upgrade");
				return;
			}

			if (spell.FactoryRoomId != _room.Room.Id)
			{
				Log.Logger.Error("SpellFactory StartProduction spell " + spellId + " wrong room");
				return;
			}

			if (!IsSpellUnlockedForProduction(spell))
			{
				Log.Logger.Error("SpellFactory StartProduction spell " + spellId + " wrong room grade");
				return;
			}

			int grade = GetSpellGrade(spell);
			Spell.Types.Grade spellGrade = spell.GetGrade(grade);

			// The price is the BuyPrice at the spell's current grade.
			ResourcesCollection currentPrice = ResourcesCollection.CreateFromData(spellGrade.BuyPrice);
			// If resources fall short, the checker shows its dialog and returns false; the lambdas
			// open the factory dialog or re-run StartProduction with the same id.
			CheckerCase resourcesChecker = CheckerCaseFactory.CreateForHasEnoughResources(currentPrice,
				() =>
				{
					Main.Instance.GuiManager.ShowDialog<UnityUI.Dialogs.SpellFactories.SpellFactoryDialog>().Init(this);
				});

			if (!ComplexChecker.CheckAndShowDialog(resourcesChecker, () => { StartProduction(spellId); }))
			{
				return;
			}

			// Resources are taken locally before the queue changes.
			Game.Instance.Location.OurResources.DeltaResources(currentPrice.Invert());

			// A timer starts only when the queue was empty; a spell added behind others waits
			// until it becomes the head.
			if (!HasProduction())
			{
				_productionPortion = RoomPortionedProcess.StartFromNow(new PortionedProcessDataSupplier(this));
			}
			_queue.Add(spellId);

			GameRequest request = new ExtendedGameRequest<StartSpellProductionOrUpgradeRequest>(BaseRequest.Types.Type.START_SPELL_PRODUCTION,
				StartSpellProductionOrUpgradeRequest.Cmd, new StartSpellProductionOrUpgradeRequest(_room.Id, spellId));
			ServerConnector.Instance.Send(request);

			if (QueueChanged != null)
			{
				QueueChanged(true, _queue.Count - 1);
			}
		}

		/// <summary>
		/// Checks the summed price once, then forces the head repeatedly until the queue is empty.
		/// </summary>
		public void ForceAll()
		{
			if (!HasProduction())
			{
				Log.Logger.Error("SpellFactory ForceProduction no production");
				return;
			}

			int requiredDiamonds = GetForceAllPrice();

			ResourcesCollection diamonds = new ResourcesCollection(ResourceType.DIAMOND, requiredDiamonds);
			CheckerCase resourcesChecker = CheckerCaseFactory.CreateForHasEnoughResources(diamonds,
					() =>
					{
						Main.Instance.GuiManager.ShowDialog<UnityUI.Dialogs.SpellFactories.SpellFactoryDialog>().Init(this);
					});
			if (!ComplexChecker.CheckAndShowDialog(resourcesChecker, ForceAll))
			{
				return;
			}

			// Each ForceProduction(0) call prices, checks and charges its own head separately,
			// after the previous head has been removed.
			while (HasProduction())
			{
				ForceProduction(0);
			}
		}

		/// <summary>
		/// Returns 0 with an error for an index outside the queue.
		/// </summary>
		public int GetDiamondsToForceProduction(int indexInQueue)
		{
			if ((indexInQueue < 0) || (indexInQueue >= _queue.Count))
			{
				Log.Logger.Error("SpellFactory GetForceProductionDiamonds wrong index " + indexInQueue);
				return 0;
			}

			if (indexInQueue == 0)
			{
				// The head is priced by its base remaining time, so its price falls as production
				// advances.
				return MoneyUtils.GetDiamondsToForce(GetBaseLeftProductionTime(), ProcessTimeCost.Types.ProcessType.SPELL_PRODUCTION_PROCESS);
			}
			else
			{
				// A waiting spell is priced by its full base production time at the current grade.
				Settings.Spell spell = DataHelper.Spells.GetSpell(_queue[indexInQueue]);
				return MoneyUtils.GetDiamondsToForce(GetBaseSpellProductionTime(spell), ProcessTimeCost.Types.ProcessType.SPELL_PRODUCTION_PROCESS);
			}
		}

		public void ForceProduction(int indexInQueue)
		{
			if (!HasProduction())
			{
				Log.Logger.Error("SpellFactory ForceProduction no production");
				return;
			}

			if ((indexInQueue < 0) || (indexInQueue >= _queue.Count))
			{
				Log.Logger.Error("SpellFactory ForceProduction wrong index " + indexInQueue);
				return;
			}

			Settings.Spell spell = DataHelper.Spells.GetSpell(_queue[indexInQueue]);
			// Computed before the queue changes, because the head's remaining time is gone once
			// the process restarts.
			int baseProductionTimeToRemove = (indexInQueue == 0) ?
				GetBaseLeftProductionTime() : GetBaseSpellProductionTime(spell);

			int requiredDiamonds = GetDiamondsToForceProduction(indexInQueue);

			ResourcesCollection diamonds = new ResourcesCollection(ResourceType.DIAMOND, requiredDiamonds);
			CheckerCase resourcesChecker = CheckerCaseFactory.CreateForHasEnoughResources(diamonds,
					() =>
					{
						Main.Instance.GuiManager.ShowDialog<UnityUI.Dialogs.SpellFactories.SpellFactoryDialog>().Init(this);
					});
			if (!ComplexChecker.CheckAndShowDialog(resourcesChecker, () => { ForceProduction(indexInQueue); }))
			{
				return;
			}

			// Charges the same amount that was checked, before the spell is moved to ready.
			Game.Instance.Location.OurResources.DeltaResources(new ResourcesCollection(ResourceType.DIAMOND, requiredDiamonds).Invert());

			AddSpellToReady(spell.Id, true);

			_queue.RemoveAt(indexInQueue);
			// Only forcing the head restarts the timer; forcing a waiting spell leaves the head's
			// progress untouched.
			if (indexInQueue == 0)
			{
				_productionPortion = (_queue.Count > 0) ?
					RoomPortionedProcess.StartFromNow(new PortionedProcessDataSupplier(this)) : null;
			}

			if (QueueChanged != null)
			{
				QueueChanged(false, indexInQueue);
			}

			// The request carries the index, diamonds and base time removed so the server can
			// apply the same force.
			GameRequest request = new ExtendedGameRequest<ForceSpellProductionRequest>(BaseRequest.Types.Type.FORCE_SPELL_PRODUCTION,
				ForceSpellProductionRequest.Cmd, new ForceSpellProductionRequest(
					_room.Id, indexInQueue, requiredDiamonds, baseProductionTimeToRemove));
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// Removes any queued spell and refunds its BuyPrice at the grade current at cancel time.
		/// </summary>
		public void CancelSpellProduction(int spellIndex)
		{
			if ((spellIndex < 0) || (spellIndex >= _queue.Count))
			{
				Log.Logger.Error("SpellFactory CancelSpellProduction wrong index");
				return;
			}

			int spellId = _queue[spellIndex];
			_queue.RemoveAt(spellIndex);
			// A new timer starts from now only when the head was cancelled and another spell
			// remains.
			if (spellIndex == 0 && HasProduction())
			{
				_productionPortion = RoomPortionedProcess.StartFromNow(new PortionedProcessDataSupplier(this));
			}

			Settings.Spell spell = DataHelper.Spells.GetSpell(spellId);
			int grade = GetSpellGrade(spell);
			Spell.Types.Grade spellGrade = spell.GetGrade(grade);

			ResourcesCollection currentPrice = ResourcesCollection.CreateFromData(spellGrade.BuyPrice);
			Game.Instance.Location.OurResources.DeltaResources(currentPrice);

			GameRequest request = new ExtendedGameRequest<CancelSpellProductionRequest>(BaseRequest.Types.Type.CANCEL_SPELL_PRODUCTION,
				CancelSpellProductionRequest.Cmd, new CancelSpellProductionRequest(_room.Id, spellIndex));
			ServerConnector.Instance.Send(request);

			if (QueueChanged != null)
			{
				QueueChanged(false, spellIndex);
			}
		}

		/// <summary>
		/// Moves one spell from the ready stacks into a battle slot, returning any spell already
		/// there to the ready stacks.
		/// </summary>
		public void PlaceSpellToSlot(int spellId, int slotIndex)
		{
			if (!IsValidSlotIndex(slotIndex))
			{
				Log.Logger.Error("SpellFactory PlaceSpellToBattleSlot wrong index");
				return;
			}

			SpellStack spellStack = _readySpells.FirstOrDefault(stack => (stack.SpellId == spellId));
			if (spellStack == null)
			{
				Log.Logger.Error("SpellFactory PlaceSpellToBattleSlot no spell " + spellId);
				return;
			}

			// Takes one spell from the stack and drops the stack once it is empty.
			spellStack.DecreaseCount();
			if (spellStack.Count <= 0)
			{
				_readySpells.Remove(spellStack);
			}

			SpellSlot foundSlot = _slots.FirstOrDefault(slot => (slot.Index == slotIndex));
			if (foundSlot != null)
			{
				// Returned without its own event; ReadySpellsChanged below covers both changes.
				// With ready (7, 1) and slot 0 holding 9, the 7 stack disappears, (9, 1) appears
				// and slot 0 holds 7.
				AddSpellToReady(foundSlot.SpellId, false);
				_slots.Remove(foundSlot);
			}

			_slots.Add(new SpellSlot(slotIndex, spellId));

			GameRequest request = new ExtendedGameRequest<PlaceSpellToBattleSlotRequest>(BaseRequest.Types.Type.PLACE_SPELL_TO_BATTLE_SLOT,
				PlaceSpellToBattleSlotRequest.Cmd, new PlaceSpellToBattleSlotRequest(_room.Id, spellId, slotIndex));
			ServerConnector.Instance.Send(request);

			if (BattleSlotChanged != null)
			{
				BattleSlotChanged(slotIndex);
			}

			if (ReadySpellsChanged != null)
			{
				ReadySpellsChanged();
			}
		}

		/// <summary>
		/// Logs and returns when the index is invalid or the slot is already empty.
		/// </summary>
		public void RemoveSpellFromSlot(int slotIndex)
		{
			if (!IsValidSlotIndex(slotIndex))
			{
				Log.Logger.Error("SpellFactory RemoveSpellFromSlot wrong index");
				return;
			}

			SpellSlot foundSlot = _slots.FirstOrDefault(slot => (slot.Index == slotIndex));
			if (foundSlot == null)
			{
				Log.Logger.Error("SpellFactory RemoveSpellFromSlot no slot");
				return;
			}
			_slots.Remove(foundSlot);

			GameRequest request = new ExtendedGameRequest<RemoveSpellFromBattleSlotRequest>(BaseRequest.Types.Type.REMOVE_SPELL_FROM_BATTLE_SLOT,
				RemoveSpellFromBattleSlotRequest.Cmd, new RemoveSpellFromBattleSlotRequest(_room.Id, slotIndex));
			ServerConnector.Instance.Send(request);

			if (BattleSlotChanged != null)
			{
				BattleSlotChanged(slotIndex);
			}

			// Returned to the ready stacks with its own event, after the slot event.
			AddSpellToReady(foundSlot.SpellId, true);
		}

		/// <summary>
		/// The source slot must hold a spell; the destination may be empty, in which case the spell
		/// simply moves.
		/// </summary>
		public void SwitchSpellSlots(int fromIndex, int toIndex)
		{
			if (!IsValidSlotIndex(fromIndex) || !IsValidSlotIndex(toIndex))
			{
				Log.Logger.Error("SpellFactory SwitchSpellSlots wrong indexes");
				return;
			}

			SpellSlot sourceSlot = _slots.FirstOrDefault(slot => (slot.Index == fromIndex));
			SpellSlot destinationSlot = _slots.FirstOrDefault(slot => (slot.Index == toIndex));
			if (sourceSlot == null)
			{
				Log.Logger.Error("SpellFactory SwitchSpellSlots empty source slot");
				return;
			}

			_slots.Remove(sourceSlot);
			_slots.Add(new SpellSlot(toIndex, sourceSlot.SpellId));

			// When both indexes are equal the lookups return the same object, so this branch is
			// skipped and the slot is re-added at its own index.
			if (destinationSlot != null && destinationSlot != sourceSlot)
			{
				_slots.Remove(destinationSlot);
				_slots.Add(new SpellSlot(fromIndex, destinationSlot.SpellId));
			}

			GameRequest request = new ExtendedGameRequest<SwitchSpellBattleSlotRequest>(BaseRequest.Types.Type.SWITCH_SPELL_BATTLE_SLOT,
				SwitchSpellBattleSlotRequest.Cmd, new SwitchSpellBattleSlotRequest(_room.Id, fromIndex, toIndex));
			ServerConnector.Instance.Send(request);

			// Both indexes are reported, so equal indexes raise the event twice for one slot.
			if (BattleSlotChanged != null)
			{
				BattleSlotChanged(fromIndex);
			}
			if (BattleSlotChanged != null)
			{
				BattleSlotChanged(toIndex);
			}
		}

		public bool IsSpellUnlockedForProduction(Settings.Spell spell)
		{
			// Unlocked when the room's settings grade is at least the spell's FactoryRoomGrade.
			return (spell.FactoryRoomGrade <= BaseArticle.Grade);
		}

		public int GetForceAllPrice()
		{
			int diamonds = 0;
			// Sums each entry's current force price; ForceAll compares this total with the
			// player's diamonds before forcing.
			for (int i = 0; i < _queue.Count; i++)
			{
				diamonds += GetDiamondsToForceProduction(i);
			}
			return diamonds;
		}

		public bool HasFreeSlots()
		{
			// Free slots exist while fewer slot entries than BattleSlotsCount are present.
			return (_slots.Count < Article.BattleSlotsCount);
		}

		/// <summary>
		/// Returns the lowest unused index, or 0 with an error when none are free; with 3 slots and
		/// 0 and 2 used it returns 1.
		/// </summary>
		public int GetFirstEmptySlotIndex()
		{
			if (!HasFreeSlots())
			{
				Log.Logger.Error("SpellFactory GetFirstEmptySlotIndex no empty slots");
				return 0;
			}

			List<int> freeSlots = new List<int>();
			for (int i = 0; i < Article.BattleSlotsCount; i++)
			{
				freeSlots.Add(i);
			}

			foreach (SpellSlot slot in _slots)
			{
				freeSlots.Remove(slot.Index);
			}

			return freeSlots[0];
		}

		public SpellSlot GetSlotContent(int slotIndex)
		{
			if (!IsValidSlotIndex(slotIndex))
			{
				Log.Logger.Error("SpellFactory GetSlotContent invalid slot index " + slotIndex);
				return null;
			}
			return _slots.FirstOrDefault(slot => slot.Index == slotIndex);
		}

		public bool IsUnderConstruction()
		{
			return _room.IsUnderConstruction();
		}

		/// <summary>
		/// Each worker and clothes hook that fires before a change has the running process
		/// recalculate its completed portion; the after-change hook does nothing.
		/// </summary>
		public void OnAddWorkerAfore(Unit unit)
		{
			RecalculateCompletedPortionIfNeeded();
		}

		public void OnRemoveWorkerAfore(Unit unit)
		{
			RecalculateCompletedPortionIfNeeded();
		}

		public void OnBeforeClothesChanged(Unit unit)
		{
			RecalculateCompletedPortionIfNeeded();
		}

		public void OnAfterClothesChanged(Unit unit)
		{
			//do nothing
		}

		/// <summary>
		/// Skipped when nothing is queued, since there is no process to update.
		/// </summary>
		private void RecalculateCompletedPortionIfNeeded()
		{
			if (HasProduction())
			{
				_productionPortion.RecalculateCompletedPortion();
			}
		}

		/// <summary>
		/// Only the time-reduction feature changes the timer; capacity reads its own feature on
		/// demand and needs no notification.
		/// </summary>
		private static readonly List<LocationFeature.Types.FeatureType> DependedLocationFeatureTypes =
			new List<LocationFeature.Types.FeatureType>
			{
				LocationFeature.Types.FeatureType.SPELL_PRODUCTION_TIME_REDUCTION
			};

		public IList<LocationFeature.Types.FeatureType> GetTypesToListen()
		{
			return DependedLocationFeatureTypes;
		}

		public void OnBeforeFeatureChange()
		{
			RecalculateCompletedPortionIfNeeded();
		}

		public void OnFeatureChanged()
		{
			//do nothing
		}

		public void OnFeatureLoaded()
		{
			//do nothing
		}

		/// <summary>
		/// Adds count spells to the ready stacks, creating a stack of count for a new id; the id is
		/// not checked against the spell settings.
		/// </summary>
		public void AddSpellFromReward(int spellId, int count)
		{
			SpellStack spellStack = _readySpells.Find((item) => { return item.SpellId == spellId; });
			if (spellStack == null)
			{
				spellStack = new SpellStack(spellId, count);
				_readySpells.Add(spellStack);
			}
			else
			{
				for (int i = 0; i < count; i++)
				{
					spellStack.IncreaseCount();
				}
			}

			if (ReadySpellsChanged != null)
			{
				ReadySpellsChanged();
			}
		}

		/// <summary>
		/// Scans indexes upward from 0 and returns null when every slot is taken.
		/// </summary>
		private int? GetFirstFreeSlotIndex()
		{
			int slotIndex = 0;
			while (slotIndex < Article.BattleSlotsCount)
			{
				bool slotIsFree = _slots.All(existingSlot => (existingSlot.Index != slotIndex));
				if (slotIsFree)
				{
					return slotIndex;
				}

				slotIndex++;
			}

			return null;
		}

		/// <summary>
		/// Puts a known spell in the lowest free slot without taking it from the ready stacks and
		/// without a server request; only BattleSlotChanged is raised.
		/// </summary>
		public void AddSpellToFreeSlot(int spellId)
		{
			if (!DataHelper.Spells.ContainsSpell(spellId))
			{
				Log.Logger.Error("AddSpellToFreeSlot no spell with id " + spellId);
				return;
			}

			int? freeSlotIndex = GetFirstFreeSlotIndex();
			if (!freeSlotIndex.HasValue)
			{
				Log.Logger.Error("AddSpellToFreeSlot no free slot");
				return;
			}

			_slots.Add(new SpellSlot(freeSlotIndex.Value, spellId));
			if (BattleSlotChanged != null)
			{
				BattleSlotChanged(freeSlotIndex.Value);
			}
		}
	}
}
