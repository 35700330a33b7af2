/*
 * Shows the hero on the location as a Unity component. Init must run first: it sets the layer,
 * builds the skeleton animation and registers the hero with the selectables manager. Every later
 * call relies on Animation. At most one HeroAi drives movement at a time, and swapping behaviours
 * always disposes the old one before the new one is initialised. Clicks reach the hero through the
 * selectables manager, which asks ContainsPoint and then calls Select, forwarding to the callback
 * given at Init.
 */
using System;
using System.Collections.Generic;
using Sh.Animations;
using Sh.Rooms;
using Sh.Settings;
using UnityEngine;

namespace Sh.Heroes
{
    /// <summary>
    /// The hero's figure on the location: its skeleton, the behaviour it follows (wandering in
    /// its room, or standing still) and the click that opens the hero dialog.
    /// </summary>
    public class HeroObjectOnLocation : MonoBehaviour, ISelectable
    {
        private const string HeroSkeletonName = "hero";
        /// <summary>
        /// These define the click box: 0.6 m to each side of the hero's position, so 1.2 m wide,
        /// and 2.2 m up from the feet.
        /// </summary>
        private const float ClickHalfWidth = 0.6f;
        private const float ClickHeight = 2.2f;

        private SelectablesManager _selectables;
        private Action _onClick;
        private HeroAi _ai;

        public SkeletonAnimationComponent Animation { get; private set; }

        public void Init(SelectablesManager selectables, Action onClick)
        {
            _selectables = selectables;
            _onClick = onClick;
            gameObject.layer = LayerMask.NameToLayer(LayersHelper.LayerCharacters);

            Animation = gameObject.AddComponent<SkeletonAnimationComponent>();
            // The skeleton is always the male hero battle skeleton, with no equipment.
            Animation.SetVisualState(SkeletonVisualState.CreateFromSkeletonAndEquipments(
                AnimationUtils.GetBattleCreatureSkeletonName(HeroSkeletonName, Sex.MALE), new List<EquipmentViewData>(), true));
            Animation.SetAnimation(AnimationData.IDLE);

            _selectables.Add(this);
        }

        /// <summary>
        /// Puts the hero at a random spot of the room's floor, standing still.
        /// </summary>
        public void PlaceToRoom(RoomBase room)
        {
            // Any AI is stopped before a move, so a wandering AI cannot carry the hero away from
            // the new spot.
            StopMovement();
            if (room == null)
            {
                return;
            }

            float roomWidth = room.GetWidthInMeters();
            // A room 5 m wide gives x between 1 and 4, keeping 1 m from each wall. A room 2 m wide
            // or narrower puts the hero in the middle, so 1.5 m gives 0.75.
            float x = roomWidth > 2f ? UnityEngine.Random.Range(1f, roomWidth - 1f) : roomWidth / 2f;
            transform.position = room.transform.position + new Vector3(x, 0.2f, 1f);
        }

        public void SetWandering()
        {
            SetAi(new HeroAiWandering());
        }

        public void StopMovement()
        {
            SetAi(null);
            Animation.SetAnimation(AnimationData.IDLE);
        }

        public AnimationData GetRandomFunAnimation()
        {
            // Not random: always built from the FUN animation's name with IDLE as the second
            // argument.
            return new AnimationData(AnimationData.FUN.Name, AnimationData.IDLE);
        }

        public void Dispose()
        {
            SetAi(null);
            if (_selectables != null)
            {
                _selectables.Remove(this);
            }

            Destroy(gameObject);
        }

        /// <summary>
        /// Disposing the previous AI before assigning the next means two AIs never drive the hero
        /// at once. Passing null simply stops the current one.
        /// </summary>
        private void SetAi(HeroAi ai)
        {
            if (_ai != null)
            {
                _ai.Dispose();
            }

            _ai = ai;
            if (_ai != null)
            {
                _ai.Init(this);
            }
        }

        public void Select()
        {
            if (_onClick != null)
            {
                _onClick();
            }
        }

        public bool ContainsPoint(Vector2 screenPosition)
        {
            var camera = Game.Instance.MainCamera;
            // The z passed is the distance from the camera to the hero's plane, so the screen
            // point is turned into world coordinates at the hero's depth.
            var world = camera.ScreenToWorldPoint(new Vector3(screenPosition.x, screenPosition.y, transform.position.z - camera.transform.position.z));
            var position = transform.position;
            return Mathf.Abs(world.x - position.x) <= ClickHalfWidth && world.y >= position.y && world.y <= position.y + ClickHeight;
        }

        public bool ShouldBeSelectedInVisit()
        {
            return true;
        }

        /// <summary>
        /// An explicit interface implementation that exposes the component's GameObject to the
        /// selectables manager.
        /// </summary>
        GameObject ISelectable.gameObject
        {
            get { return gameObject; }
        }
    }
}
