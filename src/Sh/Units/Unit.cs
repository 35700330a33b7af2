/*
 * Represents a game unit as a Unity component that ties its per-unit helpers together. Awake
 * builds the worker, movement, stats, equipment, accessories and training info, and adds a capsule
 * collider and a visual controller. LoadMainData supplies identity, queue state and the
 * modified-stats container, and Load fills potential, work, accessories and equipment from the
 * same UnitEntry. Equipment changes decide whether the weapon is shown, and potential changes are
 * pushed to the room the unit works in and to PotentialChanged subscribers. Breeding, training,
 * childhood and pregnancy state sit partly in fields and partly in sibling components found
 * through GetComponent, while the train and breeding timers are on-screen objects anchored to the
 * unit.
 */
using System;
using System.Collections.Generic;
using Scripts.UnityUI.LocationObjectsElements;
using Sh.Animations;
using Sh.Heroes;
using Sh.Rooms.StateListeners;
using Sh.Rooms.HelpingComponents;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.LocationObjectsElements;
using Sh.Utils.Log;
using Sh.Units.Stats;
using UnityEngine;
using Spine.Unity;
using Units;
using Room = Sh.Settings.Room;

namespace Sh.Units
{
    public class Unit : MonoBehaviour, IUnitStateHolder, IPhotographable, IUnitStatsModifierRecepient
    {
        Worker _worker;
        UnitMovementManager _movement;
        UnitStats _stats;
        IModifiedStatsContainer _modifiedStatsContainer;

        UnitDefaultEquipmentContainer _defaultEquipmentContainer;
        UnitEquipmentContainer _equipmentContainer;

        /// <summary>
        /// Set through SetInactive. Changing it makes the unit drop its path in the current working
        /// room and recompute its movement.
        /// </summary>
        bool _inactive;
        /// <summary>
        /// Once SetNotBornChild sets it, nothing here clears it, and it makes IsChild true
        /// regardless of any childhood component.
        /// </summary>
        bool _notBornYet;

        UnitAccessoriesSlots _accessories;

        BoneFollower _boneFollower;

        UnitTrainTime _trainTimer;
        UnitsBreedingTime _breedingTimer;

        ChildhoodComponent _childhood;

        public delegate void ItemBecameUseless(Unit unit);

        public event Action PotentialChanged;
        /// <summary>
        /// Raised with this unit when the equipment container reports a useless item, before the
        /// weapon visibility is updated.
        /// </summary>
        public event ItemBecameUseless _itemBecameUseless;

        public bool InQueue { get; private set; }

        public UnitEntry.Types.QueueState QueueState { get; set; }
        public bool ImportantQueueState { get; set; }

        public string UnitName { get; set; }

        public Sex Sex { get; set; }

        public int Id { get; private set; }

        public ISpineAnimation SkeletonAnimation
        {
            get
            {
                return VisualController.GetSkeletonAnimationComponent();
            }
        }

        public Potential Potential { get; private set; }

        public UnitEntry.Types.PregnancyCooldown PregnancyCooldown { get; set; }

        public TrainUnitInfo TrainInfo { get; private set; }

        public UnitGuiContainer GuiContainer { get; private set; }
        
        public UnitVisualController VisualController { get; private set; }

        public void Awake()
        {
            GuiContainer = new UnitGuiContainer(this);

            _worker = new Worker(this);
            _movement = new UnitMovementManager(this);

            // Base stats start from the defaults in DataHelper.StatData. GetModifiedStats returns
            // these until LoadMainData supplies a modified-stats container.
            _stats = UnitStats.CreateDefault(DataHelper.StatData);

            _defaultEquipmentContainer = new UnitDefaultEquipmentContainer();
            _equipmentContainer = new UnitEquipmentContainer(this);

            // OnDestroy removes these subscriptions so the equipment container keeps no reference
            // to a destroyed unit.
            _equipmentContainer._onItemBecameUseless += OnUnitHasUselessEquipment;
            _equipmentContainer.OnItemsChanged.Add(UpdateShowWeapon);

            TrainInfo = new TrainUnitInfo(this);

            // A capsule 3 high with its center at 1.5 spans from the unit's pivot up to 3 units
            // above it, with radius 0.5.
            var collider = gameObject.AddComponent<CapsuleCollider>();
            collider.radius = 0.5f;
            collider.height = 3;
            collider.center = new Vector3(0,collider.height / 2,0);
            
            _accessories = new UnitAccessoriesSlots(this);
            // Every unit starts at potential id 0 until Load replaces it with the entry's
            // potential.
            Potential = DataHelper.GetPotential(0);

            // When a UnitVisualController is already attached, VisualController stays unset here.
            // ReAwake is what fetches the existing one and reinitialises it.
            if (gameObject.GetComponent<UnitVisualController>() == null)
            {
                VisualController = gameObject.AddComponent<UnitVisualController>();
            }
        }

        public void ReAwake()
        {
            VisualController = gameObject.GetComponent<UnitVisualController>();
            VisualController.ReAwake();
        }

        private void OnUnitHasUselessEquipment()
        {
            if (_itemBecameUseless != null)
            {
                _itemBecameUseless(this);
            }

            UpdateShowWeapon();
        }

        private void UpdateShowWeapon()
        {
            // The weapon is shown exactly when the container does not report the current weapon as
            // useless.
            ShowWeapon = !_equipmentContainer.IsWeaponUseless();
        }

        public void SetInQueue(bool value)
        {
            // Returning early on an unchanged value means no unit recount happens when nothing
            // changed.
            if (value == InQueue)
            {
                return;
            }

            InQueue = value;
            // Game.Instance may be absent, in which case the flag changes without a recount.
            if (Game.Instance != null)
            {
                Game.Instance.Location.UnitsCounter.RecountUnits();
            }
        }

        public bool IsTraining()
        {
            return TrainInfo != null && TrainInfo.TrainingRoom != null;
        }

        public void SetChildhoodComponent(ChildhoodComponent value)
        {
            // Replacing an existing component is logged as an error but still happens. Passing
            // null clears it without logging.
            if (value != null && _childhood != null)
            {
                Sh.Utils.Log.Logger.Error("Unit.SetChildhoodComponent already has one");
            }

            _childhood = value;
        }

        public ChildhoodComponent GetChildhood()
        {
            return _childhood;
        }

        public bool IsChild()
        {
            if (_notBornYet)
                return true;

            ChildhoodComponent childhoodComponent = GetChildhood();
            return childhoodComponent != null && childhoodComponent.StillChild();
        }

        public bool IsPregnant()
        {
            // A pregnancy component that exists but is disabled does not count.
            return GetComponent<PregnancyComponent>() != null && GetComponent<PregnancyComponent>().enabled;
        }

        public bool IsBreedingAvailable()
        {
            // A unit with no recorded cooldown can breed, and so can one whose start time is still
            // in the future. Otherwise the cooldown ends at start plus duration: a start of 100
            // and a duration of 50 block breeding at server time 120 and allow it from 150.
            if (PregnancyCooldown == null)
                return true;

            if (GameTime.ServerTime < PregnancyCooldown.StartTime)
                return true;

            return GameTime.ServerTime >= PregnancyCooldown.StartTime + PregnancyCooldown.Duration;
        }

        public void RecalculateBreedingCooldown()
        {
            // The new cooldown starts at the current server time, and its length depends on the
            // grade of the location's throne room.
            PregnancyCooldown = new UnitEntry.Types.PregnancyCooldown(
               GameTime.ServerTime,
               DataHelper.Breeding.GetBreedingCooldown(Game.Instance.Location.Rooms.GetThroneRoomGrade()));
        }

        public bool MustPlayWishAnimation()
        {
            var livingWorkAi = GetComponent<UnitLivingRoomWorkAi>();
            // Without a living-room work AI, the wish animation is always played.
            return livingWorkAi == null || livingWorkAi.MustPlayWishAnimation();
        }

        public void LoadMainData(UnitEntry unitEntry, IModifiedStatsContainer modifiedStatsContainer)
        {
            // The container is initialised with this unit before the entry data is copied.
            _modifiedStatsContainer = modifiedStatsContainer;
            _modifiedStatsContainer.Init(this);

            Id = unitEntry.Id;
            UnitName = unitEntry.Name;
            Sex = unitEntry.Sex;
            // A unit whose entry is not accepted goes into the queue, which triggers a unit
            // recount through SetInQueue when the flag changes.
            SetInQueue(!unitEntry.Accepted);

            // QueueState becomes null when the entry carries none, rather than keeping an earlier
            // value.
            QueueState = unitEntry.HasQueueState ? unitEntry.QueueState : null;
        }

        public void Load(UnitEntry unitEntry)
        {
            Potential = DataHelper.GetPotential(unitEntry.PotentialId);

            _worker.Load(unitEntry);
            _accessories.LoadFromEntry(unitEntry);

            _defaultEquipmentContainer.Load(unitEntry);
            _equipmentContainer.Load(unitEntry);
        }

        public void SetPotential(Potential value)
        {
            // A null potential is logged and ignored, so the current one stays and no one is
            // notified.
            if (value == null)
            {
                Sh.Utils.Log.Logger.Error("Unit.SetPotential value is null");
                return;
            }

            Potential = value;
            // Only the room the unit is currently working in hears about the change, through each
            // IWorkerPotentialChangedListener on that room, and this happens before
            // PotentialChanged fires.
            if (_worker.Working)
            {
                var components = _worker.CurrentWorkingRoom.GetRoom().GetComponents<IWorkerPotentialChangedListener>();
                foreach (var component in components)
                {
                    component.OnWorkerPotentialChanged(this);
                }
            }

            if (PotentialChanged != null)
            {
                PotentialChanged();
            }
        }

        public bool CanIncreasePotential()
        {
            // Potential ids step by one, so a unit at id 2 can advance only if id 3 exists and the
            // unit is not waiting in the queue.
            return !InQueue && DataHelper.HasPotential(Potential.Id + 1);
        }

        public void IncreasePotential()
        {
            SetPotential(GetNextPotential());
        }

        public Potential GetNextPotential()
        {
            return DataHelper.GetPotential(Potential.Id + 1);
        }

        public Worker GetWorker()
        {
            return _worker;
        }

        public UnitMovementManager GetMovement()
        {
            return _movement;
        }

        public UnitStats GetStats()
        {
            return _stats;
        }

        /// <summary>
        /// The unit's class stats that the location shows, highest base value first.
        /// </summary>
        public IList<Stats.UnitStatValue> GetSortedClassesValues()
        {
            return DataHelper.GetSortedClassesValues(GetStats(), LocationResourcesContext.Instance);
        }
        
        public IUnitStatsProvider GetModifiedStats()
        {
            // Falls back to the unmodified base stats when no modified-stats container has been
            // set.
            return _modifiedStatsContainer != null ? _modifiedStatsContainer.GetOrCreate() : GetStats();
        }

        public IList<VariableDamage> GetAdditionalDamageModifiers()
        {
            return _modifiedStatsContainer != null ? _modifiedStatsContainer.GetDamageModifiers() : new List<VariableDamage>();
        }

        public UnitDefaultEquipmentContainer GetDefaultEquipmentContainer()
        {
            return _defaultEquipmentContainer;
        }

        public UnitEquipmentContainer GetEquipmentContainer()
        {
            return _equipmentContainer;
        }

        public void SetInactive(bool value)
        {
            if (value == _inactive)
                return;

            _inactive = value;

            // The old path in the current working room is dropped before Move, so movement is
            // planned again under the new inactive state.
            if (GetWorker().CurrentWorkingRoom != null)
                GetWorker().CurrentWorkingRoom.RemoveUnitPath(this);

            _movement.Move();
        }

        public bool IsInactive()
        {
            return _inactive;
        }

        public PregnancyComponent GetPregnancy()
        {
            return gameObject.GetComponent<PregnancyComponent>();
        }

        /// <summary>
        /// Creates the follower on first use as a child of the unit. It tracks the position of the
        /// "body" bone, including depth, but ignores rotation and flip. Later calls return the same
        /// transform until ResetSkeletonFollower destroys it.
        /// </summary>
        public Transform GetSkeletonFollower()
        {
            if (_boneFollower != null)
                return _boneFollower.transform;

            var go = new GameObject(string.Format("{0} follower ", name));
            go.transform.position = transform.position;
            go.transform.SetParent(transform);

            _boneFollower = go.AddComponent<BoneFollower>();
            _boneFollower.followSkeletonFlip = false;
            _boneFollower.followBoneRotation = false;
            _boneFollower.followZPosition = true;
            _boneFollower.boneName = "body";
            _boneFollower.SkeletonRenderer = GetComponent<SkeletonAnimation>();

            return _boneFollower.transform;
        }

        public void ResetSkeletonFollower()
        {
            if (_boneFollower == null)
            {
                return;
            }

            Destroy(_boneFollower.gameObject);
            _boneFollower = null;
        }

        public Vector3 GetHeadPos()
        {
            // The head is taken as 1.2 units above the followed body bone, so calling this creates
            // the follower if it does not exist yet.
            return GetSkeletonFollower().position + new Vector3(0, 1.2f, 0);
        }

        public HealUnitComponent GetHealComponent()
        {
            return gameObject.GetComponent<HealUnitComponent>();
        }

        public void SetNotBornChild()
        {
            _notBornYet = true;
        }

        protected void LateUpdate()
        {
            GuiContainer.Update();
        }

        public UnitAccessoriesSlots GetAccessories()
        {
            return _accessories;
        }
        
        bool HasWish()
        {
            return GetComponent<WishComponent>() != null;
        }

        public void ShowRandomPhrase()
        {
            // A unit that has a wish component shows no random phrase.
            if (HasWish())
                return;

            var unitPhrase = GetComponent<UnitPhrase>();
            if (unitPhrase == null)
                unitPhrase = gameObject.AddComponent<UnitPhrase>();

            // Random.Range with int arguments excludes the upper bound, so the phrase key ends in
            // 1 to 4, and the text stays for 3 seconds.
            unitPhrase.ShowText(Localization.Get("LID.Units.Phrase." + UnityEngine.Random.Range(1, 5)), 3f);
        }

        
        public void AddTrainTimer(bool fromStartTraining)
        {
            // The timer is anchored to the unit and initialised with the trained stat and the
            // remaining training time.
            var timerWithIcon = Main.Instance.GuiFactory.CreateAnchoredUiObject<UnitTrainTime>();
            _trainTimer = timerWithIcon.GetComponent();
            _trainTimer.Init(TrainInfo.Stat);
            _trainTimer.SetTime(TrainInfo.GetLeftTime());
            timerWithIcon.GetAnchoredUiObject().Init(transform, Vector3.zero);
            
            Vector2 renderDistance = Vector2.zero;
            Vector2 visibilityDistance = Vector2.zero;
            var room = GetWorker().CurrentWorkingRoom.GetRoom();
            // With a room, content renders within half the room width on either side and is
            // visible from 0 to 4. Without a room, both ranges stay zero.
            if (room != null)
            {
                renderDistance = new Vector2(-room.GetWidthInMeters() / 2, room.GetWidthInMeters() / 2);
                visibilityDistance = new Vector2(0, 4);
            }

            timerWithIcon.GetAnchoredUiObject().SetVisibleContent(_trainTimer, -15, renderDistance, visibilityDistance);

            // A timer added when training starts is forced visible for 10 seconds.
            if (fromStartTraining)
                timerWithIcon.GetAnchoredUiObject().BeAlwaysVisibleForSeconds(10);
        }

        public void RemoveTrainTimer()
        {
            if (_trainTimer != null)
            {
                Destroy(_trainTimer.gameObject);
            }
        }

        public UnitTrainTime GetTrainTimer()
        {
            return _trainTimer;
        }

        public bool CanShowTrainTimer()
        {
            // Outside our normal location no train timer is shown. Otherwise one is shown only
            // while the unit works in a training room.
            if (Game.IsNotOurNormalLocation())
                return false;

            return _worker != null && _worker.CurrentWorkingRoom != null && _worker.CurrentWorkingRoom.GetRoom().Room.Type == Room.Types.Type.TRAINING;
        }

        public void AddBreedingTimer()
        {
            // Each unit has at most one breeding timer, so a second call keeps the existing one.
            if (_breedingTimer != null)
                return;

           var timerWithIcon = Main.Instance.GuiFactory.CreateAnchoredUiObject<UnitsBreedingTime>();
            _breedingTimer = timerWithIcon.GetComponent();
            // The breeding timer starts out showing zero time.
            _breedingTimer.SetTime(0);
           timerWithIcon.GetAnchoredUiObject().Init(transform, Vector3.zero);

            Vector2 renderDistance = Vector2.zero;
            Vector2 visibilityDistance = Vector2.zero;
            var room = GetWorker().CurrentWorkingRoom.GetRoom();
            if (room != null)
            {
                renderDistance = new Vector2(-room.GetWidthInMeters() / 2, room.GetWidthInMeters() / 2);
                visibilityDistance = new Vector2(0, 4);
            }

           timerWithIcon.GetAnchoredUiObject().SetVisibleContent(_breedingTimer, -15, renderDistance, visibilityDistance);
        }

        public bool HasBreedingTimer()
        {
            return _breedingTimer != null;
        }

        public void RemoveBreedingTimer()
        {
            if (_breedingTimer != null)
            {
                Destroy(_breedingTimer.gameObject);
                _breedingTimer = null;
            }
        }

        public UnitsBreedingTime GetBreedingTimer()
        {
            return _breedingTimer;
        }

        public bool CanShowBreedingTimer()
        {
            if (Game.IsNotOurNormalLocation())
                return false;

            // Only female units get a breeding timer, and only while they work in a living room in
            // our normal location.
            if (Sex != Sex.FEMALE)
                return false;

            return _worker != null && _worker.CurrentWorkingRoom != null && _worker.CurrentWorkingRoom.GetRoom().Room.Type == Room.Types.Type.LIVING_ROOM;
        }

        public float GetCraftTimeReduction()
        {
           return BonusCoefficientManager.CalclulateCraftTimeReductionCoefficientForDisplay(this);
        }

        void OnDestroy()
        {
            _equipmentContainer._onItemBecameUseless -= OnUnitHasUselessEquipment;
            _equipmentContainer.OnItemsChanged.Remove(UpdateShowWeapon);

            // The modified-stats container, when one was set, is disposed along with the unit.
            if (_modifiedStatsContainer != null)
                _modifiedStatsContainer.Dispose();
        }

        public bool ShowWeapon
        {
            get
            {
                return VisualController.ShowWeapon;
            }
            set
            {
                VisualController.ShowWeapon = value;
            }
        }

        public WeaponRole GetWeaponRole()
        {
            var weaponEquipment = _equipmentContainer.GetCurrentWeapon();
            // A missing weapon, or one without a battle class, counts as melee.
            if (weaponEquipment == null || weaponEquipment.Equipment.HasBattleClass == false)
            {
                return WeaponRole.MELEE_ROLE;
            }

            return DataHelper.EquipmentData.ExtractWeaponRole(weaponEquipment.Equipment.BattleClass);
        }
    }
}
