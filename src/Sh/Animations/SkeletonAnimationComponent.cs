/*
 * Drives a Spine skeleton on a game object. SetVisualState picks the skeleton by name, merges the
 * requested skins into one combined skin and tints it, while SetAnimation and
 * SetAnimationImmediately choose what plays on track 0. Animation requests wait for Update until
 * SkeletonAnimation has run its first update. An essential animation cannot be interrupted: later
 * requests are queued as its Next and played when its Complete event fires. Spine Start, End,
 * Complete and custom events are forwarded to listeners registered per AnimationEventType. The
 * remaining methods turn bone positions into world points for projectiles, health bars and
 * above-head markers, and handle facing through the sign of the x scale.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Rendering;
using Event = Spine.Event;
using AnimationState = Spine.AnimationState;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Animations
{
    public class SkeletonAnimationComponent : MonoBehaviour, ISpineAnimation
    {
        /// <summary>
        /// Callback for AddListener; it receives the event type that fired, so one handler can
        /// serve several types.
        /// </summary>
        public delegate void EventHandler(AnimationEventType type);

        /// <summary>
        /// Default local scale, applied in Awake and by SetNormalScale; SetNormalScale keeps the
        /// current sign of x, so facing survives it.
        /// </summary>
        private static readonly Vector3 NormalScale = new Vector3(0.6f, 0.6f, 1);
        private static readonly AnimationData DefaultAnimation = AnimationData.IDLE;

        /// <summary>
        /// Skin names from the last visual state; Refresh filters them against _skinSets to pick
        /// the skins actually shown.
        /// </summary>
        private HashSet<string> _skins;
        /// <summary>
        /// Skin names of the current skeleton grouped by the second underscore-separated part of
        /// their names, shared per skeleton name through SkeletonSkinNamesCache.
        /// </summary>
        private Dictionary<string, List<string>> _skinSets;
        private SkeletonAnimation _spineAnimation;
        private string _skeletonName;
        /// <summary>
        /// Skeleton instance built in InitSkeleton and assigned to _spineAnimation again after each
        /// Reset; skins and colours are applied to it, and the colour methods do nothing while it
        /// is null.
        /// </summary>
        private Skeleton _skeleton;

        /// <summary>
        /// Animation playing, or waiting for the first Spine update; set to null only briefly,
        /// after an essential animation completes and before its Next is requested.
        /// </summary>
        private AnimationData _currentAnimation;

        /// <summary>
        /// When true, the next Refresh resets the Spine renderer and rewires its event handlers;
        /// SetVisualState always sets it.
        /// </summary>
        private bool _needInitialize = true;
        /// <summary>
        /// Appended as "_suffix" to animation names when such a variant exists, and used as the key
        /// for weapon throw-bone data.
        /// </summary>
        private string _weaponSuffix = string.Empty;

        private AnimationDirection _currentDirection = AnimationDirection.RIGHT;
        private MeshRenderer _meshRenderer;

        /// <summary>
        /// Set when an animation was chosen before SkeletonAnimation had updated once; Update
        /// applies it later.
        /// </summary>
        private bool _needUpdateAnimation;
        /// <summary>
        /// Handlers per event type; AddListener keeps each handler at most once in a list.
        /// </summary>
        private Dictionary<AnimationEventType, List<EventHandler>> _eventListeners;

        /// <summary>
        /// Last state passed to SetVisualState; Refresh reads its skin colour.
        /// </summary>
        private SkeletonVisualState _lastState;

        /// <summary>
        /// Applies the default scale, reuses or adds the SkeletonAnimation and turns off shadows
        /// and reflection probes. It creates the empty skin set and listener table so that calls
        /// before SetVisualState find them.
        /// </summary>
        private void Awake()
        {
            transform.localScale = SkeletonAnimationComponent.NormalScale;
            _spineAnimation = gameObject.GetComponent<SkeletonAnimation>() ?? gameObject.AddComponent<SkeletonAnimation>();
            _meshRenderer = gameObject.GetComponent<MeshRenderer>();
            _meshRenderer.receiveShadows = false;
            _meshRenderer.shadowCastingMode = ShadowCastingMode.Off;
            _meshRenderer.reflectionProbeUsage = ReflectionProbeUsage.Off;
            _skins = new HashSet<string>();
            _eventListeners = new Dictionary<AnimationEventType, List<EventHandler>>();
        }

        public void AddFramerateController()
        {
            if (DeviceUtils.GraphicsQuality == GraphicsQuality.High)
            {
                // don't add controller for good phones
                return;
            }

            if (gameObject.GetComponent<SkeletonAnimationFramerateController>() == null)
            {
                // don't add twice
                gameObject.AddComponent<SkeletonAnimationFramerateController>();
            }
        }

        /// <summary>
        /// Starts a tint pulse; overlapping calls run separate coroutines, and each sets the colour
        /// every frame.
        /// </summary>
        public void Flash(Color color, float duration)
        {
            StartCoroutine(FlashCoroutine(color, duration));
        }

        private IEnumerator FlashCoroutine(Color color, float duration)
        {
            while (duration > 0)
            {
                // PingPong makes t climb from 0 to 1 and fall back over each half second of
                // remaining time; e.g. duration 0.6 gives 2.4, which maps to t = 0.4.
                float t = Mathf.PingPong(duration * 4f, 1f);
                SetColor(Color.Lerp(Color.white, color, t));

                duration -= Time.deltaTime;

                yield return null;
            }

            // Ends on plain white so the pulse leaves no tint, whatever the last t was.
            SetColor(Color.white);
        }

        /// <summary>
        /// Swaps the skeleton only when its name changed, then always rebuilds the Spine state and
        /// skins through Refresh.
        /// </summary>
        public void SetVisualState(SkeletonVisualState state)
        {
            _lastState = state;
            if (_skeletonName != state.SkeletonName)
            {
                InitSkeleton(state.SkeletonName);
            }

            _weaponSuffix = state.WeaponSuffix;
            _skins = state.CloneSkins();
            // Makes Refresh reset the renderer, which rebinds the event handlers and replays the
            // current animation.
            _needInitialize = true;
            Refresh();
        }

        /// <summary>
        /// Loads the skeleton data for the name, rebuilds the renderer and creates a fresh Skeleton
        /// with its cached skin groups. The current animation is kept only if the new skeleton has
        /// it by its base name; otherwise it falls back to DefaultAnimation.
        /// </summary>
        private void InitSkeleton(string newSkeletonName)
        {
            _skeletonName = newSkeletonName;
            var skeletonDataAsset = AnimationUtils.GetSkeleton(_skeletonName);
            _spineAnimation.skeletonDataAsset = skeletonDataAsset;
            _spineAnimation.Reset();

            _skeleton = new Skeleton(skeletonDataAsset.GetSkeletonData(false));

            if (_skeleton != null)
            {
                _skinSets = SkeletonSkinNamesCache.GetSkinSets(_skeletonName, _skeleton);
            }

            if (_currentAnimation == null || !HasAnimation(_currentAnimation.Name))
            {
                _currentAnimation = DefaultAnimation;
            }
            SetAnimationImmediately(_currentAnimation);

            // Assigned after SetAnimationImmediately; Refresh later resets the renderer and
            // assigns it again.
            _spineAnimation.skeleton = _skeleton;
        }


        /// <summary>
        /// Resolves which skins to show, resets the renderer when required, then builds one
        /// combined skin and returns the skeleton to its setup pose. If no skin name remains, it
        /// returns before changing the skin, the fallback animation or the skin colour.
        /// </summary>
        private void Refresh()
        {
            var skinsToShow = AnimationUtils.GetSkinsToShow(_skins, _skinSets);

            if (_needInitialize)
            {
                InitAnimationState();
            }

            Skin skin;
            var notEmptySkins = AddSkins(skinsToShow, out skin);
            if (!notEmptySkins)
            {
                return;
            }

            _spineAnimation.skeleton.SetSkin(skin);
            _spineAnimation.skeleton.SetToSetupPose();

            if (_currentAnimation == null)
            {
                SetAnimationImmediately(DefaultAnimation);
            }
            // _lastState is set by SetVisualState, the only caller of Refresh here.
            SetSkinColor(_lastState.SkinColor);
        }


        private void InitAnimationState()
        {
            _spineAnimation.Reset();
            // Reset builds the renderer a skeleton of its own; it draws ours again, which the
            // colours and skins are set on.
            _spineAnimation.skeleton = _skeleton;
            // Cleared right after the reset so later Refresh calls only reapply skins.
            _needInitialize = false;
            _spineAnimation.state.Start += AnimationStarted;
            _spineAnimation.state.End += AnimationEnded;
            _spineAnimation.state.Complete += AnimationCompleted;
            _spineAnimation.state.Event += AnimationEventHandled;
            // Reset leaves track 0 empty, so the current animation is applied again.
            if (_currentAnimation != null)
            {
                SetAnimationImmediately(_currentAnimation);
            }
        }

        /// <summary>
        /// Maps a Spine custom event to an AnimationEventType by its data name and forwards it to
        /// listeners of that type.
        /// </summary>
        private void AnimationEventHandled(AnimationState state, int trackIndex, Event e)
        {
            var type = AnimationEventType.GetByName(e.Data.Name);
            ProcessEventHandle(type);
        }

        /// <summary>
        /// Runs on every completion on track 0; trackIndex and loopcount are not used.
        /// </summary>
        private void AnimationCompleted(AnimationState state, int trackIndex, int loopcount)
        {
            // play next if set and skip it if it's return me
            if (_currentAnimation.Next != null && _currentAnimation.Next != _currentAnimation)
            {
                var next = _currentAnimation.Next;

                if (_currentAnimation.Essential)
                {
                    // i have started this animation, it's completed, no need to play it again
                    _currentAnimation = null;
                }

                // An essential animation was set to null above, so SetAnimation neither returns on
                // the same-name check nor queues next behind it, and next starts now. A
                // non-essential current animation still goes through the usual name check.
                SetAnimation(next);
            }
            // Listeners hear COMPLETED after the next animation has been requested.
            ProcessEventHandle(AnimationEventType.COMPLETED);
        }

        private void AnimationEnded(AnimationState state, int trackIndex)
        {
            ProcessEventHandle(AnimationEventType.END);
        }

        private void AnimationStarted(AnimationState state, int trackIndex)
        {
            ProcessEventHandle(AnimationEventType.START);
        }

        /// <summary>
        /// Iterates over a copy, so handlers may add or remove listeners, themselves included,
        /// during dispatch.
        /// </summary>
        private void ProcessEventHandle(AnimationEventType eventType)
        {
            if (_eventListeners.ContainsKey(eventType))
            {
                var copy = new List<EventHandler>(_eventListeners[eventType]);
                foreach (var handler in copy)
                {
                    handler(eventType);
                }
            }
        }

        /// <summary>
        /// Merges the attachments of every listed skin into one new skin named "current". Returns
        /// false and a null skin when the list is empty.
        /// </summary>
        private bool AddSkins(IEnumerable<string> skinsToShow, out Skin resultSkin)
        {
            resultSkin = null;
            var notEmptySkins = false;
            foreach (var skinName in skinsToShow)
            {
                var skin = _skeleton.data.FindSkin(skinName);
                if (resultSkin == null)
                {
                    resultSkin = new Skin("current");
                }
                AddSkinToResult(skin, resultSkin);
                notEmptySkins = true;
            }
            return notEmptySkins;
        }

        private void AddSkinToResult(Skin skin, Skin resultSkin)
        {
            resultSkin.CopyAttachmentsFrom(skin, _skeleton);
        }

        /// <summary>
        /// Looks up the exact name on the current skeleton data, without the weapon suffix.
        /// </summary>
        private bool HasAnimation(string value)
        {
            return _skeleton.Data.FindAnimation(value) != null;
        }

        /// <summary>
        /// True when either the weapon variant or the plain animation exists; with an empty suffix
        /// the first check looks up "name_".
        /// </summary>
        public bool SkeletonHasAnimation(AnimationData animationData)
        {
            return HasAnimation(animationData.Name + "_" + _weaponSuffix) || HasAnimation(animationData.Name);
        }

        /// <summary>
        /// Prefers the weapon variant only when the skeleton has it: with suffix "bow", "attack"
        /// becomes "attack_bow" if that animation exists and otherwise stays "attack".
        /// </summary>
        private string GetFullAnimationName(string animationName)
        {
            if (string.IsNullOrEmpty(_weaponSuffix))
            {
                return animationName;
            }

            if (HasAnimation(animationName + "_" + _weaponSuffix))
            {
                animationName = animationName + "_" + _weaponSuffix;
            }

            return animationName;
        }

        public AnimationData GetCurrentAnimationData()
        {
            return _currentAnimation;
        }

        /// <summary>
        /// Duration after weapon-suffix resolution; 0 when the renderer or the animation is
        /// missing.
        /// </summary>
        public float GetAnimationDuration(string animationName)
        {
            if (_spineAnimation == null)
            {
                return 0f;
            }

            var animation = _spineAnimation.Skeleton.Data.FindAnimation(GetFullAnimationName(animationName));
            return animation == null ? 0f : animation.Duration;
        }

        /// <summary>
        /// Reads the time of the track 0 entry. With no entry it reports the current animation's
        /// full duration by base name, so a cleared track reads as finished; only when that also
        /// fails does it log and return 0.
        /// </summary>
        public float GetCurrentAnimationTime()
        {
            if (_spineAnimation == null || _spineAnimation.state == null)
            {
                return 0;
            }

            if (_spineAnimation.state.GetCurrent(0) != null)
            {
                return _spineAnimation.state.GetCurrent(0).Time;
            }

            if (_currentAnimation != null)
            {
                var animation = _spineAnimation.Skeleton.Data.FindAnimation(_currentAnimation.Name);
                if (animation != null)
                {
                    return animation.duration;
                }
            }

            Logger.Error("SkeletonAnimationComponent.GetCurrentAnimationTime should not be here");

            return 0;
        }

        /// <summary>
        /// Seeks the track 0 entry; ForceUpdateAnimation calls it after the animation has been set.
        /// </summary>
        private void SetCurrentAnimationTime(float value)
        {
            if (_spineAnimation == null || _spineAnimation.state.GetCurrent(0) == null)
            {
                Logger.Error("SetCurrentAnimationTime no spineAnimation or current track");
                return;
            }
            _spineAnimation.state.GetCurrent(0).Time = value;
        }

        public void EnableAnimation(bool enable)
        {
            _spineAnimation.enabled = enable;
        }

        /// <summary>
        /// Requests an animation without cutting an essential one. A request with the current name
        /// is ignored, and while the current animation is essential the request becomes its Next
        /// and waits for its Complete event; otherwise it plays at once or on the first update.
        /// </summary>
        public void SetAnimation(AnimationData animationData)
        {
            if (_currentAnimation != null && _currentAnimation.Name == animationData.Name)
            {
                return;
            }

            if (_currentAnimation != null && _currentAnimation.Essential)
            {
                // Only the latest request survives; an earlier queued Next is overwritten.
                _currentAnimation.Next = animationData;
                return;
            }

            SetAnimationImmediately(animationData);
        }

        /// <summary>
        /// Skips the essential and same-name checks. Before SkeletonAnimation has run its first
        /// update, the choice is only stored and Update applies it.
        /// </summary>
        public void SetAnimationImmediately(AnimationData value)
        {
            _currentAnimation = value;

            if (_spineAnimation.UpdateCalled)
            {
                UpdateAnimation();
            }
            else
            {
                _needUpdateAnimation = true;
            }
        }

        /// <summary>
        /// Sets the resolved animation on track 0, looping only when the animation's Next is
        /// itself. If the skeleton lacks it, IDLE is requested instead; when the missing one is
        /// IDLE itself, SetAnimation returns on the same-name check, so this does not recurse.
        /// </summary>
        private void UpdateAnimation()
        {
            var fullAnimationName = GetFullAnimationName(_currentAnimation.Name);
            if (!HasAnimation(fullAnimationName))
            {
                SetAnimation(AnimationData.IDLE);
                Logger.Warning("Can't apply animation, cause animation " + fullAnimationName + " not exists in " + (_skeletonName ?? "[null]") + "!");
                return;
            }

            _spineAnimation.state.SetAnimation(0, fullAnimationName, _currentAnimation == _currentAnimation.Next);
        }

        /// <summary>
        /// Applies the current animation and poses the skeleton within this call. breakMix clears
        /// track 0 first so nothing blends in from the previous animation; NaN for timeFromStart
        /// means no seek.
        /// </summary>
        public void ForceUpdateAnimation(bool breakMix = false, float timeFromStart = float.NaN)
        {
            if (breakMix)
            {
                _spineAnimation.state.ClearTrack(0);
            }

            UpdateAnimation();

            if (!float.IsNaN(timeFromStart))
            {
                SetCurrentAnimationTime(timeFromStart);
            }

            // Poses the skeleton now instead of waiting for the next frame's update.
            _spineAnimation.ForcedUpdate();
        }

        /// <summary>
        /// Creates the list on first use; a handler already registered for the type is not added
        /// again.
        /// </summary>
        public void AddListener(AnimationEventType eventType, EventHandler listener)
        {
            List<EventHandler> list;
            if (_eventListeners.ContainsKey(eventType))
            {
                list = _eventListeners[eventType];
            }
            else
            {
                list = new List<EventHandler>();
                _eventListeners.Add(eventType, list);
            }

            if (list.Contains(listener))
            {
                return;
            }

            list.Add(listener);
        }

        /// <summary>
        /// Removes the registration, logging a warning when the type or the handler is unknown.
        /// </summary>
        public void RemoveListener(AnimationEventType eventType, EventHandler listener)
        {
            if (!_eventListeners.ContainsKey(eventType))
            {
                Logger.Warning("can't find event listener for type " + eventType.Type);
                return;
            }
            var list = _eventListeners[eventType];
            var index = list.IndexOf(listener);
            if (index < 0)
            {
                Logger.Warning("can't find event listener for type " + eventType.Type);
                return;
            }
            list.RemoveAt(index);
        }

        public void SetScale(float value)
        {
            SetScale(value, value);
        }

        public void SetScale(float x, float y)
        {
            SetScale(x, y, 1f);
        }

        /// <summary>
        /// Magnitude only, since a negative x scale marks a flipped direction.
        /// </summary>
        public float GetScale()
        {
            return Mathf.Abs(transform.localScale.x);
        }

        /// <summary>
        /// Keeps the current sign of x, which holds facing, and uses only the magnitude of the new
        /// x: SetScale(-2) on a left-facing object still faces left. y is used as given.
        /// </summary>
        private void SetScale(float x, float y, float z)
        {
            transform.localScale = new Vector3(Mathf.Sign(transform.localScale.x) * Mathf.Abs(x), y, z);
        }

        /// <summary>
        /// Flips by setting x to its magnitude times direction.ScaleX; e.g. x = -0.6 with a ScaleX
        /// of 1 becomes 0.6. A null or unchanged direction does nothing.
        /// </summary>
        public void SetDirection(AnimationDirection direction)
        {
            if (direction == null || _currentDirection == direction)
            {
                return;
            }
            _currentDirection = direction;
            transform.localScale = new Vector3(Mathf.Abs(transform.localScale.x) * direction.ScaleX, transform.localScale.y, transform.localScale.z);
        }

        public AnimationDirection GetDirection()
        {
            return _currentDirection;
        }

        /// <summary>
        /// Applies an animation chosen before the first Spine update once SkeletonAnimation reports
        /// it has updated.
        /// </summary>
        protected void Update()
        {
            if (_needUpdateAnimation && _spineAnimation.UpdateCalled)
            {
                UpdateAnimation();
                _needUpdateAnimation = false;
            }
        }

        public void SetUpdateInvisible(bool value)
        {
            _spineAnimation.UpdateInvisible = value;
        }

        public void SetNormalScale()
        {
            SetScale(NormalScale.x, NormalScale.y);
        }

        /// <summary>
        /// Falls back to the object's position, with an error log, when the bone is missing.
        /// </summary>
        public Vector3 GetBoneWorldPosition(string boneName)
        {
            var bone = _spineAnimation.skeleton.FindBone(boneName);
            if (bone == null)
            {
                Logger.Error("no bone with name: '" + boneName + "' in: " + gameObject.name);
                return transform.position;
            }
            return GetBoneWorldPosition(bone);
        }

        /// <summary>
        /// Bone world coordinates are in skeleton space; TransformVector adds the object's scale,
        /// flip and rotation before the position is added. localAdjust is in that same unscaled
        /// space, so it flips and scales with the object.
        /// </summary>
        private Vector3 GetBoneWorldPositionWithAdjust(Bone bone, Vector3 localAdjust)
        {
            return transform.position + transform.TransformVector(new Vector3(bone.WorldX, bone.WorldY, 0) + localAdjust);
        }

        private Vector3 GetBoneWorldPosition(Bone bone)
        {
            return transform.position + transform.TransformVector(new Vector3(bone.WorldX, bone.WorldY, 0));
        }

        /// <summary>
        /// Uses the throw bone for this animation and weapon; a missing bone yields the object's
        /// position.
        /// </summary>
        public Vector3 GetOutputProjectilePosition(AnimationData animationData)
        {
            return GetBoneWorldPosition(GetThrowBoneName(animationData));
        }

        public Vector3 GetPhysicalPosition()
        {
            return transform.position;
        }

        /// <summary>
        /// Aims at the body bone raised by 11% of the renderer's height. The offset is divided by
        /// the y scale because TransformVector multiplies it back: height 2 and scale 0.6 give
        /// 0.367 locally and 0.22 in world units without rotation. A zero renderer height is
        /// replaced by 1.3.
        /// </summary>
        public Vector3 GetInputProjectileWorldPosition(bool useHeightOnly)
        {
            var body = _spineAnimation.skeleton.FindBone("body");
            var size = GetComponent<Renderer>().bounds.size.y;
            size = size > 0 ? size : 1.3f;
            if (body == null)
            {
                Logger.Warning("GetInputProjectileWorldPosition no bone body");
                return transform.position + new Vector3(0, size / 2f);
            }

            var position = GetBoneWorldPositionWithAdjust(body, new Vector3(0, size * 0.11f / transform.localScale.y));
            if (useHeightOnly)
            {
                // Takes only the height from the bone and centres x on the object.
                position.x = transform.position.x;
            }
            return position;
        }

        /// <summary>
        /// Falls back to the neck bone; null when neither exists.
        /// </summary>
        public Bone GetHeadBone()
        {
            var head = _spineAnimation.skeleton.FindBone("head");
            head = head ?? _spineAnimation.skeleton.FindBone("neck");
            return head;
        }

        /// <summary>
        /// Skeleton-space coordinates, not passed through the transform; zero when there is no head
        /// or neck bone.
        /// </summary>
        public Vector3 GetHeadLocalPosition()
        {
            var head = GetHeadBone();
            if (head == null)
            {
                return Vector3.zero;
            }
            return new Vector3(head.WorldX, head.WorldY, 0);
        }

        /// <summary>
        /// Adds a per-skeleton offset from settings and snaps x to the object's centre, so the
        /// marker does not sway with the head. Without a head or neck bone it uses the renderer's
        /// height, or 1.3 when that is zero.
        /// </summary>
        public Vector3 GetAboveHeadWorldPosition()
        {
            var head = GetHeadBone();
            if (head == null)
            {
                Logger.Warning("GetAboveHeadWorldPosition no head or neck bone");
                var height = GetComponent<Renderer>().bounds.size.y;
                height = height > 0 ? height : 1.3f;
                return transform.position + new Vector3(0, height, 0);
            }
            var position = GetBoneWorldPositionWithAdjust(head, DataHelper.SkeletonViews.GetAboveHeadAdjust(_skeletonName));
            position.x = transform.position.x;
            return position;
        }

        public Vector3 GetHealthBarAdjustPosition()
        {
            var aboveHead = GetAboveHeadWorldPosition(); // bar should stay above creature ALWAYS
            var hpBarAdjust = transform.TransformVector(new Vector3(0, -0.55f)); // hp bar should be above head and adjusted
            return (aboveHead - gameObject.transform.position) + hpBarAdjust;
        }

        /// <summary>
        /// Finds the weapon's animation-to-bone list by the current suffix and returns the bone of
        /// the first entry matching the base animation name; otherwise returns the default entry's
        /// bone name.
        /// </summary>
        public string GetThrowBoneName(AnimationData animationData)
        {
            WeaponAnimationData data = DataHelper.GetWeaponAnimationData(_weaponSuffix);
            foreach (WeaponAnimationData.Types.AnimationAndBone bone in data.AnimationNameToProjectileBoneNameList)
            {
                if (bone.AnimationName == animationData.Name)
                {
                    return bone.BoneName;
                }
            }
            return WeaponAnimationData.Types.AnimationAndBone.DefaultInstance.BoneName;
        }

        /// <summary>
        /// Tints the whole skeleton; ignored until a skeleton exists, which also covers
        /// FlashCoroutine.
        /// </summary>
        public void SetColor(Color color)
        {
            if (_skeleton == null)
            {
                return;
            }
            _skeleton.SetColor(color);
        }

        private void SetSkinColor(Color color)
        {
            if (_skeleton == null)
            {
                return;
            }
            _skeleton.SetSkinColor(color);
        }

        /// <summary>
        /// White while no skeleton exists.
        /// </summary>
        public Color GetColor()
        {
            if (_skeleton == null)
            {
                return Color.white;
            }
            return _skeleton.GetColor();
        }

        public string GetSkeletonName()
        {
            return _skeletonName;
        }

        /// <summary>
        /// Looks up the MeshRenderer on each call instead of using _meshRenderer.
        /// </summary>
        public void SetDrawOrder(int value)
        {
            gameObject.GetComponent<MeshRenderer>().sortingOrder = value;
        }

        public void SetSortingLayer(string layerName)
        {
            gameObject.GetComponent<MeshRenderer>().sortingLayerName = layerName;
        }

        /// <summary>
        /// Lazy sequence of every animation name on the current skeleton data, weapon variants
        /// included.
        /// </summary>
        public IEnumerable<string> GetAllAnimations()
        {
            return _skeleton.Data.animations.Select(skeletonAnimation => skeletonAnimation.name);
        }
    }
}
