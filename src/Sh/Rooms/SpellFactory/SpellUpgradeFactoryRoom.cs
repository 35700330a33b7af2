/*
 * Runs a room that upgrades spells one at a time. It stores each spell's grade and holds at most
 * one running upgrade, whose timing is a portioned process. That upgrade finishes when game time
 * passes its end, when diamonds force it, or when an offer improves the room. State comes in
 * through Load, goes out through Save and sent requests, and changes raise OnChanged for the
 * progress bar manager and the worker state holder. InitWithRoomProto must run before upgrades
 * start, because it sets the base room and the workers that the time calculations use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Checkers;
using Sh.Offers.Logic;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.SpellFactories;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh.Rooms.SpellFactory
{
	public class SpellUpgradeFactoryRoom : TimeDependedBehaviour, IRoomStateHolder, IAforeWorkerListener, IWorkerClothesListener, ILocationFeaturesStateListener, IImprovableByOfferRoom
	{
		/// <summary>
		/// Raised after grades or the current upgrade change, and also after Load and
		/// InitWithRoomProto.
		/// </summary>
		public readonly LockableVoidEvent OnChanged = new LockableVoidEvent();

		/// <summary>
		/// Maps spell id to grade; GetSpellGrade treats a spell missing from the map as grade 1.
		/// </summary>
		private readonly Dictionary<int, int> _spellIdToGrade = new Dictionary<int, int>();

		/// <summary>
		/// Null while idle; otherwise the single running upgrade.
		/// </summary>
		private SpellUpgradeRecord _currentUpgrade;
		private WorkersContainer   _workers;
		private RoomBase           _room;

		public Room BaseArticle
		{
			get
			{
				return _room.Room;
			}
		}

		public RoomBase Base
		{
			get
			{
				return _room;
			}
		}

		public bool IsUnderConstruction()
		{
			return _room.IsUnderConstruction();
		}

		protected override void Awake()
		{
			base.Awake();
			// Each room gets its own progress bar manager, added as a component at wake.
			gameObject.AddComponent<SpellUpgradeFactoryProgressBarManager>().Init(this);
		}

		public override void UpdateGameTime()
		{
			// The finish time is server time plus the real time left, so this fires once no real
			// time remains; with 30 seconds left the finish is ServerTime+30, which is not yet
			// due.
			if (IsUpgradingNow() && GetRealFinishUpgradeTime() <= GameTime.ServerTime)
			{
				CompleteUpgrade();
			}
		}

		private void CompleteUpgrade()
		{
			if (!IsUpgradingNow())
			{
				Log.Logger.Error("SpellUpgradeFactoryRoom CompleteUpgrade no upgrade");
				return;
			}
			int spell  = _currentUpgrade.SpellId;
			// The grade rises by exactly one; a spell with no stored grade counts as 1, so its
			// first upgrade stores 2.
			int grade  = GetSpellGrade(spell) + 1;
			_spellIdToGrade[spell] = grade;
			_currentUpgrade = null;
			OnChanged.Call();
		}

		public int GetRealFullUpgradeTime()
		{
			if (!IsUpgradingNow())
			{
				Log.Logger.Error("SpellUpgradeFactoryRoom GetFullUpgradeTime no upgrade");
				return 0;
			}
			return _currentUpgrade.Process.GetRealFullTime();
		}

		public int GetBaseSpellUpgradeTime(Spell spell)
		{
			// Reads the next grade's time, since it describes the upgrade out of the current
			// grade; a spell at grade 3 uses grade 4's UpgradeTime.
			Spell.Types.Grade grade = spell.GetGrade(GetSpellGrade(spell.Id) + 1);
			return grade.UpgradeTime;
		}

		private int GetRealFinishUpgradeTime()
		{
			return GameTime.ServerTime + GetRealLeftUpgradeTime();
		}

		public int GetRealLeftUpgradeTime()
		{
			// Requires a running upgrade; the callers shown here check IsUpgradingNow or the bar's
			// existence first.
			return _currentUpgrade.Process.GetRealLeftTime();
		}

		private int GetBaseLeftUpgradeTime()
		{
			return _currentUpgrade.Process.GetBaseLeftTime();
		}

		public bool IsUpgradingNow()
		{
			return _currentUpgrade != null;
		}

		public SpellUpgradeRecord GetCurrentUpgrade()
		{
			return _currentUpgrade;
		}

		public void Load(RoomEntry roomEntry)
		{
			SpellUpgradeFactoryRoomEntry extension = roomEntry.GetExtension(SpellUpgradeFactoryRoomEntry.Ext);
			// Grades are replaced wholesale; the current upgrade is cleared when the entry
			// has none.
			_spellIdToGrade.Clear();
			foreach (SpellUpgradeFactoryRoomEntry.Types.SpellGrade spellGrade in extension.GradesList)
			{
				_spellIdToGrade[spellGrade.Id] = spellGrade.Grade;
			}
			if (extension.HasCurrentUpgrade)
			{
				// A loaded upgrade resumes from the server's saved portion instead of restarting
				// from now.
				_currentUpgrade = new SpellUpgradeRecord(extension.CurrentUpgrade.SpellId, RoomPortionedProcess.CreateFromServer(new PortionedProcessDataSupplier(this), extension.CurrentUpgrade.UpgradePortion));
			}
			else
			{
				_currentUpgrade = null;
			}
			OnChanged.Call();
		}

		public void Save(RoomEntry builder)
		{
			List<SpellUpgradeFactoryRoomEntry.Types.SpellGrade> grades = new List<SpellUpgradeFactoryRoomEntry.Types.SpellGrade>();
			foreach (KeyValuePair<int, int> spellGradePair in _spellIdToGrade)
			{
				grades.Add(new SpellUpgradeFactoryRoomEntry.Types.SpellGrade(spellGradePair.Key, spellGradePair.Value));
			}
			// The current upgrade is written only while one runs; otherwise null is passed.
			SpellUpgradeFactoryRoomEntry roomEntry = new SpellUpgradeFactoryRoomEntry(grades, IsUpgradingNow() ? new SpellUpgradeFactoryRoomEntry.Types.CurrentSpellUpgrade(_currentUpgrade.SpellId, _currentUpgrade.Process.Save()) : null);
			builder.SetExtension(SpellUpgradeFactoryRoomEntry.Ext, roomEntry);
		}

		public void InitWithRoomProto(Room roomProto)
		{
			_room = GetComponent<RoomBase>();
			if (_room == null)
			{
				Log.Logger.Error("SpellFactory InitWithRoomProto no base room");
				return;
			}
			// Workers feed the craft time reduction coefficient; a missing container is logged but
			// does not stop initialisation.
			_workers = _room.GetWorkers();
			if (_workers == null)
			{
				Log.Logger.Error("SpellFactory InitWithRoomProto no workers");
			}
			OnChanged.Call();
		}

		public int GetSpellGrade(Spell spell)
		{
			return GetSpellGrade(spell.Id);
		}

		public int GetSpellGrade(int spellId)
		{
			return _spellIdToGrade.ContainsKey(spellId) ? _spellIdToGrade[spellId] : 1;
		}

		/// <summary>
		/// Checks, in order, that no upgrade is running, the room is built, the spell exists and
		/// belongs to this room, a next grade exists and it is unlocked. It then checks and deducts
		/// the next grade's price, starts the process from now and notifies the server. The
		/// resource checker receives a retry that calls StartUpgrade again with the same id, plus a
		/// callback that reopens the upgrade dialog.
		/// </summary>
		public void StartUpgrade(int spellId)
		{
			if (IsUpgradingNow())
			{
				Log.Logger.Error("SpellUpgradeFactory StartUpgrade already upgrading");
				return;
			}
			if (_room.IsUnderConstruction())
			{
				Log.Logger.Error("SpellUpgradeFactory StartUpgrade room is under construction");
				return;
			}
			Spell spell = DataHelper.Spells.GetSpell(spellId);
			if (spell == null)
			{
				Log.Logger.Error("SpellUpgradeFactory StartUpgrade no spell " + spellId);
				return;
			}
			if (spell.UpgradeRoomId != _room.Room.Id)
			{
				Log.Logger.Error("SpellUpgradeFactory StartUpgrade spell " + spellId + " wrong room");
				return;
			}
			if (!spell.HasGrade(GetSpellGrade(spellId) + 1))
			{
				Log.Logger.Error("SpellUpgradeFactory StartUpgrade spell " + spellId + " is at maximum grade");
				return;
			}
			if (!IsSpellUnlockedForUpgrade(spell))
			{
				Log.Logger.Error("SpellUpgradeFactory StartUpgrade spell " + spellId + " wrong room grade");
				return;
			}
			Spell.Types.Grade grade = spell.GetGrade(GetSpellGrade(spellId) + 1);
			ResourcesCollection cost = ResourcesCollection.CreateFromData(grade.UpgradePrice);
			CheckerCase checker = CheckerCaseFactory.CreateForHasEnoughResources(cost, delegate
			{
				Main.Instance.GuiManager.ShowDialog<SpellUpgradeFactoryDialog>().Init(this);
			});
			if (!ComplexChecker.CheckAndShowDialog(checker, delegate
			{
				StartUpgrade(spellId);
			}))
			{
				return;
			}
			// Resources are deducted locally before the request is sent, so the client reflects
			// the spend at once.
			Game.Instance.Location.OurResources.DeltaResources(cost.Invert());
			_currentUpgrade = new SpellUpgradeRecord(spellId, RoomPortionedProcess.StartFromNow(new PortionedProcessDataSupplier(this)));
			GameRequest request = new ExtendedGameRequest<StartSpellProductionOrUpgradeRequest>(BaseRequest.Types.Type.START_SPELL_UPGRADE, StartSpellProductionOrUpgradeRequest.Cmd, new StartSpellProductionOrUpgradeRequest(_room.Id, spellId));
			ServerConnector.Instance.Send(request);
			OnChanged.Call();
		}

		public bool SpellHasNextGrade(Spell spell)
		{
			return spell.HasGrade(GetSpellGrade(spell) + 1);
		}

		public bool IsSpellUnlockedForUpgrade(Spell spell)
		{
			int currentGrade = GetSpellGrade(spell);
			if (!spell.HasGrade(currentGrade + 1))
			{
				Log.Logger.Error("IsSpellUnlockedForUpgrade no next grade");
				return false;
			}
			if (!IsSpellUnlockedInProductionRoom(spell))
			{
				return false;
			}
			// The next grade's required room grade must not exceed this room's grade; for example,
			// needing 3 in a grade 2 room keeps the spell locked.
			Spell.Types.Grade grade = spell.GetGrade(GetSpellGrade(spell) + 1);
			return grade.UpgradeRoomGrade <= _room.Room.Grade;
		}

		/// <summary>
		/// Follows the unlock checks: a production room lock is reported first, otherwise the room
		/// grade the next spell grade needs. Returns an empty string when the spell is unlocked or
		/// the factory room data is missing.
		/// </summary>
		public string GetSpellLockedReason(Spell spell)
		{
			if (IsSpellUnlockedForUpgrade(spell))
			{
				Log.Logger.Warning("GetSpellLockedReason spell is unlocked");
				return string.Empty;
			}
			if (!IsSpellUnlockedInProductionRoom(spell))
			{
				Room factoryRoom = DataHelper.GetRoomAnySizeAndGrade(spell.FactoryRoomId);
				if (factoryRoom == null)
				{
					Log.Logger.Warning("no factory room article with id " + spell.FactoryRoomId);
					return string.Empty;
				}
				return Localization.Get("LID.SpellUpgradeFactoryDialog.UpgradeProductionRoom", Localization.Get(factoryRoom.Name));
			}
			Spell.Types.Grade grade = spell.GetGrade(GetSpellGrade(spell) + 1);
			return Localization.Get("LID.SpellUpgradeFactoryDialog.NeedRoomGradeX", grade.UpgradeRoomGrade);
		}

		public bool IsSpellUnlockedInProductionRoom(Spell spell)
		{
			if (Game.Instance == null)
			{
				Log.Logger.Error("SpellIsUnlockedInProductionRoom no game");
				return false;
			}
			SpellFactoryRoom factoryRoom = GetProductionRoomInLocation(spell);
			if (factoryRoom == null)
			{
				return false;
			}
			return factoryRoom.IsSpellUnlockedForProduction(spell);
		}

		private SpellFactoryRoom GetProductionRoomInLocation(Spell spell)
		{
			// Takes the first room in the location whose article id matches the spell's factory
			// room.
			RoomBase roomHolder = Game.Instance.Location.Rooms.FirstOrDefault(room => room.Room.Id == spell.FactoryRoomId);
			if (roomHolder == null)
			{
				return null;
			}
			// Only logged; the null result from a non-factory room still reaches the caller, which
			// then reports the spell as locked.
			if (roomHolder.GetSpellFactory() == null)
			{
				Log.Logger.Error("GetProductionRoom room with id " + spell.FactoryRoomId + " is not spellFactory");
			}
			return roomHolder.GetSpellFactory();
		}

		public int GetDiamondsToForce()
		{
			if (!IsUpgradingNow())
			{
				Log.Logger.Error("SpellUpgradeFactory GetDiamondsToForce no upgrade");
				return 0;
			}
			// Priced from the base left time, not the real left time.
			int workingTime = GetBaseLeftUpgradeTime();
			return MoneyUtils.GetDiamondsToForce(workingTime, ProcessTimeCost.Types.ProcessType.SPELL_UPGRADE_PROCESS);
		}

		public void ForceUpgrade()
		{
			if (!IsUpgradingNow())
			{
				Log.Logger.Error("SpellUpgradeFactory ForceUpgrade no upgrade");
				return;
			}
			// Captured before CompleteUpgrade clears the upgrade, because the request reports it
			// together with the diamonds.
			int baseLeftTime = GetBaseLeftUpgradeTime();
			int diamonds = GetDiamondsToForce();
			ResourcesCollection checkerCost = new ResourcesCollection(ResourceType.DIAMOND, diamonds);
			CheckerCase checker = CheckerCaseFactory.CreateForHasEnoughResources(checkerCost, delegate
			{
				Main.Instance.GuiManager.ShowDialog<SpellUpgradeFactoryDialog>().Init(this);
			});
			// The retry callback re-enters ForceUpgrade, which recomputes the price.
			if (!ComplexChecker.CheckAndShowDialog(checker, ForceUpgrade))
			{
				return;
			}
			Game.Instance.Location.OurResources.DeltaResources(checkerCost.Invert());
			// The upgrade completes locally before the server is told.
			CompleteUpgrade();
			GameRequest request = new ExtendedGameRequest<ForceSpellUpgradeRequest>(BaseRequest.Types.Type.FORCE_SPELL_UPGRADE, ForceSpellUpgradeRequest.Cmd, new ForceSpellUpgradeRequest(_room.Id, diamonds, baseLeftTime));
			ServerConnector.Instance.Send(request);
		}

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
		}

		/// <summary>
		/// The reduction coefficient depends on workers and the time reduction feature, so the
		/// process recalculates its completed portion before any of them changes.
		/// </summary>
		private void RecalculateCompletedPortionIfNeeded()
		{
			if (IsUpgradingNow())
			{
				_currentUpgrade.Process.RecalculateCompletedPortion();
			}
		}

		public IList<LocationFeature.Types.FeatureType> GetTypesToListen()
		{
			return DependentLocationFeatureTypes;
		}

		public void OnBeforeFeatureChange()
		{
			RecalculateCompletedPortionIfNeeded();
		}

		public void OnFeatureChanged() {}

		public void OnFeatureLoaded() {}

		public void ImproveContent(int targetRoomGrade)
		{
			// An offer raising the room to targetRoomGrade finishes a running upgrade whose next
			// grade it allows; the loop below can then raise that spell further.
			if (IsUpgradingNow() && DataHelper.Spells.GetSpell(_currentUpgrade.SpellId).GetGrade(GetSpellGrade(_currentUpgrade.SpellId) + 1).UpgradeRoomGrade <= targetRoomGrade)
			{
				CompleteUpgrade();
			}

			List<Spell> upgradableSpells = DataHelper.Spells.GetSpellsForUpgradeFactory(BaseArticle.Id);
			foreach (Spell spell in upgradableSpells)
			{
				// Raises the grade one step at a time while a next grade exists and fits the
				// target. For example, a spell at grade 1 whose grades 2 and 3 need room grades 2
				// and 5 ends at grade 2 for a target of 3.
				for (int currentGrade = GetSpellGrade(spell); spell.HasGrade(currentGrade + 1) && spell.GetGrade(currentGrade + 1).UpgradeRoomGrade <= targetRoomGrade; currentGrade++)
				{
					_spellIdToGrade[spell.Id] = currentGrade + 1;
				}
			}
			OnChanged.Call();
		}

		public IEnumerable<IImprovableByOfferRoomContent> GetContentImproves(int targetGrade)
		{
			List<SpellUpgradeFactoryImprovableContent> improventSpellGrades = new List<SpellUpgradeFactoryImprovableContent>();
			
			List<Spell> upgradableSpells = DataHelper.Spells.GetSpellsForUpgradeFactory(BaseArticle.Id);
			foreach (Spell spell in upgradableSpells)
			{
				int currentGrade = GetSpellGrade(spell);
				int targetSpellGrade = currentGrade;
				// The same walk as ImproveContent, but without storing, so it only previews the
				// grade the offer would reach; spells that would not move are left out.
				for (; spell.HasGrade(targetSpellGrade + 1) && spell.GetGrade(targetSpellGrade + 1).UpgradeRoomGrade <= targetGrade; targetSpellGrade++) {}
				if (targetSpellGrade > currentGrade)
				{
					improventSpellGrades.Add(new SpellUpgradeFactoryImprovableContent(spell, currentGrade, targetSpellGrade));
				}
			}
			
			improventSpellGrades.Sort(SpellUpgradeFactoryImprovableContent.Sort);
			return improventSpellGrades.Cast<IImprovableByOfferRoomContent>();
		}

		private class PortionedProcessDataSupplier : RoomPortionedProcess.IDataSupplier
		{
			private readonly SpellUpgradeFactoryRoom _holder;

			public PortionedProcessDataSupplier(SpellUpgradeFactoryRoom holder)
			{
				_holder = holder;
			}

			public int GetBaseTime()
			{
				// Reads the holder's current upgrade, so it is valid only while one exists.
				Spell spell = DataHelper.Spells.GetSpell(_holder._currentUpgrade.SpellId);
				return _holder.GetBaseSpellUpgradeTime(spell);
			}

			public double GetReductionCoefficient()
			{
				// The worker bonus and, when the session has the spell upgrade time reduction
				// feature, its integrated reduction are added into one coefficient.
				double coefficient = BonusCoefficientManager.CalculateCraftTimeReductionCoefficient(_holder._workers);
				if (Main.Instance.Session.Features.HasFeature(LocationFeature.Types.FeatureType.SPELL_UPGRADE_TIME_REDUCTION))
				{
					TimeReductionFeatureIntegrator featureIntegrator = Main.Instance.Session.Features.GetFeature<TimeReductionFeatureIntegrator>(LocationFeature.Types.FeatureType.SPELL_UPGRADE_TIME_REDUCTION);
					coefficient += featureIntegrator.GetIntegratedTimeReduction();
				}
				return coefficient;
			}
		}
		
		/// <summary>
		/// The one feature type whose changes trigger a portion recalculation.
		/// </summary>
		private static readonly List<LocationFeature.Types.FeatureType> DependentLocationFeatureTypes = new List<LocationFeature.Types.FeatureType>
		{
			LocationFeature.Types.FeatureType.SPELL_UPGRADE_TIME_REDUCTION
		};
	}
}
