/*
 * Drives a unit's Spine skeleton look. On Awake it finds the Unit and SkeletonRenderer on the same
 * object and adds a SkeletonAnimationComponent. Each refresh builds a SkeletonVisualState from the
 * unit, the weapon flag and, optionally, equipment views, then applies it and forces an animation
 * update. SetDirty and ResetSkeletonFollower only raise flags that Update consumes on the next
 * frame, so several requests in one frame cost one refresh. Selection is stored as the renderer's
 * Selected flag.
 */
using Sh.Animations;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sh.Units
{
    public class UnitVisualController : MonoBehaviour
    {
        private bool _dirty;

        private SkeletonAnimationComponent _skeleton;
        private Unit _unit;

        private bool _withWeapon;

        private bool _isResetSkeletonFollower;

        private Spine.Unity.SkeletonRenderer _skeletonRenderer;

        protected void Awake()
        {
            _unit = gameObject.GetComponent<Unit>();
            _skeleton = gameObject.AddComponent<SkeletonAnimationComponent>();
            _skeletonRenderer = GetComponent<Spine.Unity.SkeletonRenderer>();
        }

        /// <summary>
        /// Re-resolves the same references as Awake but looks up the existing
        /// SkeletonAnimationComponent instead of adding one, so it suits an object that already
        /// carries that component.
        /// </summary>
        public void ReAwake()
        {
            _unit = gameObject.GetComponent<Unit>();
            _skeleton = gameObject.GetComponent<SkeletonAnimationComponent>();
            _skeletonRenderer = GetComponent<Spine.Unity.SkeletonRenderer>();
        }

        public ISpineAnimation GetSkeletonAnimationComponent()
        {
            return _skeleton;
        }

        public void EnableFramerateController()
        {
            _skeleton.AddFramerateController();
        }

        protected void Update()
        {
            // RefreshSkin clears the flag itself, so a refresh runs once per frame at most,
            // however many SetDirty calls came before.
            if (_dirty)
                RefreshSkin();

            if (_isResetSkeletonFollower)
            {
                // Deferred to Update so that callers can request the reset at any time and it
                // happens once, then the flag is cleared.
                _unit.ResetSkeletonFollower();
                _isResetSkeletonFollower = false;
            }
        }

        public void SetDirty()
        {
            _dirty = true;
        }

        public void ResetSkeletonFollower()
        {
            _isResetSkeletonFollower = true;
        }

        public bool Selected()
        {
            return _skeletonRenderer.Selected;
        }

        public void Select()
        {
            _skeletonRenderer.Selected = true;
        }

        public void Deselect()
        {
            _skeletonRenderer.Selected = false;
        }

        public void RefreshSkinWithEquipmentView(IEquipmentVisual equipmentView)
        {
            // Clearing the flag first drops any pending deferred refresh, because this call
            // already applies a fresh visual state.
            _dirty = false;
            _skeleton.SetVisualState(SkeletonVisualState.CreateFromUnitWithEquipmentView(_unit, _withWeapon, equipmentView));
            _skeleton.ForceUpdateAnimation(false, Single.NaN);
        }

        public void RefreshSkinWithEquipmentView(IEnumerable<IEquipmentVisual> equipmentViewsRange)
        {
            _dirty = false;
            _skeleton.SetVisualState(SkeletonVisualState.CreateFromUnitWithEquipmentViewsRange(_unit, _withWeapon, equipmentViewsRange));
            _skeleton.ForceUpdateAnimation(false, Single.NaN);
        }

        public void RefreshSkin()
        {
            _dirty = false;
            _skeleton.SetVisualState(SkeletonVisualState.CreateFromUnit(_unit, _withWeapon));
            _skeleton.ForceUpdateAnimation(false, Single.NaN);
        }

        public bool ShowWeapon
        {
            get { return _withWeapon; }
            set
            {
                // Refreshes only on a real change; assigning the current value does nothing, so a
                // caller that needs a redraw anyway must also call SetDirty.
                if (_withWeapon == value) return;

                _withWeapon = value;
                RefreshSkin();
            }
        }
    }
}
