/*
 * Drives the view of one defence structure in a location, a battle or UI. Init reads the prefab's
 * DefenceObjectSettings and uses the record's color to pick Fire, Ice or Poison materials and
 * object groups. It also hooks walls, background or bridge changes from the shared customize
 * controller, spawns an animated unit if the grade has one, and adds an upgrade indicator when the
 * placement allows it. Clicks, attack animation and projectile start points then rely on the state
 * Init set. OnDestroy removes the customize handlers again.
 */
using System;
using System.Linq;
using Sh.Animations;
using Sh.Utils.Log;
using Sh.Location;
using Sh.Settings;
using Sh.VisualEffects;
using Sh.Battle.View;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Defence
{
    public class LocationDefenceObject : SelectableByColliderObject, ILocationDefenceObject
    {
        /// <summary>
        /// Placement controls two things. In Battle the unit turns to the camera. Upgrade gears
        /// show only in MyLocation or VisitLocation, and the progress bar only in MyLocation.
        /// </summary>
        public enum PlacementType
        {
            MyLocation,
            VisitLocation,
            Battle,
            UI
        }

        /// <summary>
        /// Set by SetOnClick and invoked by Select; while null, clicks do nothing.
        /// </summary>
        private Action _onClick;
        private DefenceObjectSettings _objectSettings;
        /// <summary>
        /// Set only when the record's grade has a unit; the attack and projectile methods fall back
        /// when it is null.
        /// </summary>
        private SkeletonAnimationComponent _unitSkeletonAnimation;
        private LocationDefenceObjectProgressBarManager _locationUiManager;

        private ICustomizeViewController _customizeViewController;
        /// <summary>
        /// Offset between the box collider center and MovedTransform's local position. It is
        /// captured on the first reposition and reused, so later moves keep the collider aligned.
        /// </summary>
        private Vector3? _diffColliderPos;

        public void Destroy()
        {
            // Unity's overloaded null check makes this a no-op on a component or object that is
            // already destroyed.
            if (this != null && gameObject != null)
                Destroy(gameObject);
        }

        public void PlayAttackAnimation()
        {
            // Only active child animators are found, and OnAttack is triggered only on those that
            // declare that parameter.
            var animators = GetComponentsInChildren<Animator>();
            foreach (Animator anim in animators)
            {
                if (anim.parameters.Any(parameter => parameter.name == "OnAttack"))
                {
                    anim.SetTrigger("OnAttack");
                }
            }

            if (_unitSkeletonAnimation != null)
            {
                // Prefers the downward attack; if the skeleton lacks it, an error is logged and
                // the plain attack plays instead.
                if (_unitSkeletonAnimation.SkeletonHasAnimation(AnimationData.ATTACK_DOWN))
                {
                    _unitSkeletonAnimation.SetAnimationImmediately(AnimationData.ATTACK_DOWN);
                }
                else
                {
                    Logger.Error("LocationDefenceObject.PlayAttackAnimation no unit attack_down animation");
                    _unitSkeletonAnimation.SetAnimationImmediately(AnimationData.ATTACK);
                }
            }
        }

        public ProjectileEmitter CreateProjectileEmitter(Ability ability)
        {
            // With a unit, the projectile starts at the point the skeleton reports for the
            // ability's animation. Without one, it starts at the object's position. The target is
            // always the object's own position.
            if (_unitSkeletonAnimation != null)
            {
                return new ProjectileEmitter(
                    _unitSkeletonAnimation.GetOutputProjectilePosition(new AnimationData(ability.Animation, false)),
                    new ProjectileTargetPoint(transform.position));
            }
            else
            {
                Logger.Error("LocationDefenceObject.CreateProjectileEmitter no unit on defence");
                return new ProjectileEmitter(transform.position, new ProjectileTargetPoint(transform.position));
            }
        }

        private Transform GetUnitPosition()
        {
            // Falls back to the object's own transform, so the unit still has a parent.
            if (_objectSettings.UnitPosition != null)
            {
                return _objectSettings.UnitPosition;
            }
            else
            {
                Logger.Error("LocationDefenceObject GetUnitPosition transform is not specified");
                return transform;
            }
        }

        public override void Select()
        {
            if (_onClick != null)
                _onClick();
        }

        public void SetOnClick(Action value)
        {
            _onClick = value;
        }

        public void Init(IDefenceSubtypeRecord record, PlacementType placementType)
        {
            // Settings come from the same GameObject. Without them, an empty settings component is
            // added so later code reading _objectSettings does not hit null.
            _objectSettings = GetComponent<DefenceObjectSettings>();
            if (_objectSettings != null)
            {
                foreach (var renderer in _objectSettings.GetAllRenderers())
                {
                    Material rendererMaterial;
                    // Any color other than RED, BLUE or GREEN logs an error and falls back to the
                    // Fire material.
                    switch (record.Data.Color)
                    {
                        case DefenceSubtype.Types.GraphicsColor.RED:
                            rendererMaterial = renderer.Materials.Fire;
                            break;
                        case DefenceSubtype.Types.GraphicsColor.BLUE:
                            rendererMaterial = renderer.Materials.Ice;
                            break;
                        case DefenceSubtype.Types.GraphicsColor.GREEN:
                            rendererMaterial = renderer.Materials.Poison;
                            break;
                        default:
                            Logger.Error("LocationDefenceObject.Init unexpected defence color: " + record.Data.Color);
                            rendererMaterial = renderer.Materials.Fire;
                            break;
                    }

                    // because of shared materials
                    renderer.Renderer.sharedMaterial = rendererMaterial;
                }

                // The chosen color's group is shown and the other two are hidden, with the same
                // Fire fallback for unknown colors.
                GameObject[] currentObjects;
                var otherObjects = new System.Collections.Generic.List<GameObject[]>();
                switch (record.Data.Color)
                {
                    case DefenceSubtype.Types.GraphicsColor.RED:
                        currentObjects = _objectSettings.FireObjects;
                        otherObjects.Add(_objectSettings.IceObjects);
                        otherObjects.Add(_objectSettings.PoisonObjects);
                        break;
                    case DefenceSubtype.Types.GraphicsColor.GREEN:
                        currentObjects = _objectSettings.PoisonObjects;
                        otherObjects.Add(_objectSettings.FireObjects);
                        otherObjects.Add(_objectSettings.IceObjects);
                        break;
                    case DefenceSubtype.Types.GraphicsColor.BLUE:
                        currentObjects = _objectSettings.IceObjects;
                        otherObjects.Add(_objectSettings.FireObjects);
                        otherObjects.Add(_objectSettings.PoisonObjects);
                        break;
                    default:
                        Logger.Error("LocationDefenceObject.Init unexpected defence color: " + record.Data.Color);
                        currentObjects = _objectSettings.FireObjects;
                        otherObjects.Add(_objectSettings.IceObjects);
                        otherObjects.Add(_objectSettings.PoisonObjects);
                        break;
                }

                foreach (var obj in currentObjects)
                {
                    obj.SetActive(true);
                }

                foreach (var objGroup in otherObjects)
                {
                    foreach (var obj in objGroup)
                    {
                        obj.SetActive(false);
                    }
                }

                // Walls texture and position hooks are installed only when a customize controller
                // instance exists; otherwise the prefab keeps its authored look.
                _customizeViewController = CustomizeViewController.Instance;
                if (_customizeViewController != null)
                {
                    if (_objectSettings.CustomizeWithWallsTexture)
                    {
                        // Subscribes, then applies the current texture at once, so the object is
                        // right now and after any later walls load.
                        _customizeViewController.WallsLoaded += OnWallsLoaded;
                        SetTexture(_customizeViewController.GetWallsTexture());
                    }

                    // NONE installs no position hook; the other two apply the current item at once
                    // and follow later changes.
                    switch (_objectSettings.CustomizeTransform.CustomizeType)
                    {
                        case DefenceObjectSettings.CustomizeDependentType.BACKGROUND:
                            _customizeViewController.BackgroundLoaded += UpdateDefencePosition;
                            UpdateDefencePosition(_customizeViewController.GetBackgroundId());
                            break;
                        case DefenceObjectSettings.CustomizeDependentType.BRIDGE:
                            _customizeViewController.BridgeLoaded += UpdateDefencePosition;
                            UpdateDefencePosition(_customizeViewController.GetBridgeId());
                            break;
                    }
                }
            }
            else
            {
                _objectSettings = gameObject.AddComponent<DefenceObjectSettings>();
                Logger.Error("LocationDefenceObject.Init no defence object settings");
            }

            // A new DefenceUnit object gets a skeleton built from the unit's skeleton and
            // equipment lists. It starts idle, faces left, gets a uniform scale and one forced
            // animation update before being placed.
            if (record.GradeData.HasUnit)
            {
                var unitGameObject = new GameObject
                {
                    name = "DefenceUnit"
                };
                _unitSkeletonAnimation = unitGameObject.AddComponent<SkeletonAnimationComponent>();
                _unitSkeletonAnimation.SetUpdateInvisible(true);
                _unitSkeletonAnimation.SetVisualState(SkeletonVisualState.CreateFromSkeletonAndEquipments(
                    record.GradeData.Unit.Skeleton,
                    record.GradeData.Unit.EquipmentIdsList.Select(e => new EquipmentViewData(e)).ToList(),
                    record.GradeData.Unit.DefaultEquipmentIdsList.Select(e => new EquipmentViewData(e)).ToList(),true));
                _unitSkeletonAnimation.SetAnimation(AnimationData.IDLE);
                _unitSkeletonAnimation.SetDirection(AnimationDirection.LEFT);
                _unitSkeletonAnimation.SetScale(record.GradeData.Unit.SkeletonScale, record.GradeData.Unit.SkeletonScale);
                _unitSkeletonAnimation.ForceUpdateAnimation(false, float.NaN);
                // With false, the object's local values are kept; zeroing localPosition below then
                // puts the unit exactly on the anchor.
                unitGameObject.transform.SetParent(GetUnitPosition(), false);
                if (placementType == PlacementType.Battle)
                {
                    unitGameObject.AddComponent<TurnUnitToCamera>();
                }

                unitGameObject.transform.localPosition = Vector3.zero;
            }

            // For example, while upgrading, MyLocation shows gears and bar, VisitLocation shows
            // gears only, and Battle or UI show neither.
            bool showGears =
                (placementType == PlacementType.MyLocation || placementType == PlacementType.VisitLocation) &&
                record.Type.UpgradeState.IsUpgrading();
            bool showProgressBar = showGears && (placementType == PlacementType.MyLocation);
            RehreshUi(record, showGears, showProgressBar);
        }

        /// <summary>
        /// Applies the customization entry whose ItemId matches. It sets position, rotation, scale
        /// and disabled objects, then realigns the box collider if there is one.
        /// </summary>
        private void UpdateDefencePosition(int itemId)
        {
            if (_objectSettings == null) return;
            var positionData = _objectSettings.CustomizeTransform.Customizations.FirstOrDefault(c => c.ItemId == itemId);
            if (positionData == null)
            {
                Logger.Error("No customize defence settings for prefab " + gameObject.name +
                               " for customizeItemId = " + itemId);
                return;
            }

            // Read before the move, so the first collider offset is measured against the prefab's
            // original position.
            var oldPos = _objectSettings.CustomizeTransform.MovedTransform.localPosition;

            _objectSettings.CustomizeTransform.MovedTransform.localPosition = positionData.LocalPosition;
            _objectSettings.CustomizeTransform.MovedTransform.localRotation = Quaternion.Euler(positionData.LocalRotation);
            _objectSettings.CustomizeTransform.ScaledTransform.localScale = positionData.LocalScale;
            foreach (var unitObject in _objectSettings.CustomizeTransform.DisabledObjects)
            {
                unitObject.SetActive(!positionData.DisableObjects);
            }

            var myFairy = GetComponent<BoxCollider>();
            if (myFairy != null)
            {
                // Only the first call computes the offset. For example, center (0,1,0) and old
                // position (0,0.5,0) give (0,0.5,0), so a new position (2,0.5,0) puts the center
                // at (2,1,0).
                _diffColliderPos = _diffColliderPos ?? myFairy.center - oldPos;
                myFairy.center = _diffColliderPos.Value + positionData.LocalPosition;
            }
        }

        private void OnWallsLoaded(int itemId)
        {
            // Ignores the item id and rereads the controller's current walls texture.
            if (_customizeViewController == null) return;
            SetTexture(_customizeViewController.GetWallsTexture());
        }

        private void SetTexture(Texture tex)
        {
            if (_objectSettings == null) return;
            // Writes to shared materials, so every renderer using those materials, here or
            // elsewhere, shows the new texture.
            foreach (var renderer in _objectSettings.GetAllRenderers())
                renderer.Renderer.sharedMaterial.mainTexture = tex;
        }

        private void RehreshUi(IDefenceSubtypeRecord record, bool showGears, bool showProgressBar)
        {
            // showProgressBar implies showGears as Init computes them, so this depends on gears
            // and the sign anchor.
            var canShow = _objectSettings.UnderUpgradeSignPosition != null && (showGears || showProgressBar);
            if (!canShow)
            {
                // Nothing to show: any existing indicator component is removed.
                if (_locationUiManager != null)
                {
                    Destroy(_locationUiManager);
                    _locationUiManager = null;
                }

                return;
            }

            if (_locationUiManager == null)
            {
                // Added once and reused; each refresh only reinitialises it.
                _locationUiManager = gameObject.AddComponent<LocationDefenceObjectProgressBarManager>();
            }
            
            _locationUiManager.Init(record, showProgressBar, _objectSettings.UnderUpgradeSignPosition);
        }

        public void PositionTo(Transform newParent)
        {
            // Drops the world position and zeroes the local one, so the object sits on the anchor;
            // a null parent moves it to the scene root.
            transform.SetParent(newParent, false);
            transform.localPosition = Vector3.zero;
        }

        private void OnDestroy()
        {
            // All three handlers are removed, whichever of them Init actually added.
            if (_customizeViewController == null) return;
            _customizeViewController.WallsLoaded -= OnWallsLoaded;
            _customizeViewController.BridgeLoaded -= UpdateDefencePosition;
            _customizeViewController.BackgroundLoaded -= UpdateDefencePosition;
        }
    }
}
