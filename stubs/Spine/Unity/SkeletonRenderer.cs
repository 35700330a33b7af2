// Stand-in for the Spine runtime (a renderer): the skeleton components. They keep the skeleton and its animation state and advance it each frame; no mesh is built.
using UnityEngine;

namespace Spine.Unity
{
	[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
	public class SkeletonRenderer : MonoBehaviour, ISkeletonComponent
	{
		public SkeletonDataAsset skeletonDataAsset;
		public Skeleton skeleton;
		public bool valid;

		public bool Selected { get; set; }
		public bool Ghosted { get; set; }

		public SkeletonDataAsset SkeletonDataAsset { get { return skeletonDataAsset; } }
		public Skeleton Skeleton { get { return skeleton; } }

		protected virtual void Awake()
		{
			if (GetComponent<MeshFilter>() == null) gameObject.AddComponent<MeshFilter>();
			if (GetComponent<MeshRenderer>() == null) gameObject.AddComponent<MeshRenderer>();
			Reset();
		}

		// Builds the skeleton anew from the data asset; without one the renderer is not valid.
		public virtual void Reset()
		{
			valid = false;
			skeleton = null;
			if (skeletonDataAsset == null) return;
			SkeletonData data = skeletonDataAsset.GetSkeletonData(false);
			if (data == null) return;
			valid = true;
			skeleton = new Skeleton(data);
		}

		// Builds the skeleton unless it is already built (or always, with overwrite).
		public virtual void Initialize(bool overwrite)
		{
			if (valid && !overwrite) return;
			Reset();
		}

		public virtual void LateUpdate() { }
	}

	public class SkeletonAnimation : SkeletonRenderer, ISkeletonAnimation, IAnimationStateComponent
	{
		public AnimationState state;
		public bool loop;
		[SerializeField] private string _animationName;

		private float? customFrameRate;
		private float sinceLastUpdate;

		public event UpdateBonesDelegate UpdateLocal;
		public event UpdateBonesDelegate UpdateWorld;
		public event UpdateBonesDelegate UpdateComplete;

		public AnimationState AnimationState { get { return state; } }
		public bool UpdateCalled { get; private set; }
		public bool UpdateInvisible { get; set; }

		// The animation on track 0: setting a name plays it (looped as loop says), setting none clears the track.
		public string AnimationName
		{
			get
			{
				if (!valid) return _animationName;
				TrackEntry entry = state.GetCurrent(0);
				return entry == null ? null : entry.Animation.name;
			}
			set
			{
				if (_animationName == value) return;
				_animationName = value;
				if (!valid) return;
				if (string.IsNullOrEmpty(value)) state.ClearTrack(0);
				else state.SetAnimation(0, value, loop);
			}
		}

		public override void Reset()
		{
			base.Reset();
			state = null;
			if (!valid) return;
			state = new AnimationState(skeletonDataAsset.GetAnimationStateData());
			if (!string.IsNullOrEmpty(_animationName)) state.SetAnimation(0, _animationName, loop);
		}

		// Updates at most this many times a second (null: every frame).
		public void SetCustomFrameRate(float? frameRate)
		{
			customFrameRate = frameRate;
			sinceLastUpdate = 0f;
		}

		public virtual void Update()
		{
			float delta = Time.deltaTime;
			if (customFrameRate.HasValue && customFrameRate.Value > 0f)
			{
				sinceLastUpdate += delta;
				if (sinceLastUpdate < 1f / customFrameRate.Value) return;
				delta = sinceLastUpdate;
				sinceLastUpdate = 0f;
			}
			UpdateState(delta);
		}

		private void UpdateState(float deltaTime)
		{
			UpdateCalled = true;
			if (!valid) return;
			state.Update(deltaTime);
			state.Apply(skeleton);
			if (UpdateLocal != null) UpdateLocal(this);
			if (UpdateWorld != null) UpdateWorld(this);
			if (UpdateComplete != null) UpdateComplete(this);
		}

		// Applies the current state at once, without advancing time.
		public void ForcedUpdate()
		{
			UpdateState(0f);
			LateUpdate();
		}
	}

	public class BoneFollower : MonoBehaviour
	{
		public SkeletonRenderer skeletonRenderer;
		public string boneName;
		public bool followZPosition = true;
		public bool followBoneRotation = true;
		public bool followSkeletonFlip = true;

		public SkeletonRenderer SkeletonRenderer { get { return skeletonRenderer; } set { skeletonRenderer = value; } }

		// Places this object at the bone: in the skeleton's space when it is the skeleton's child, else in world space.
		public void LateUpdate()
		{
			if (skeletonRenderer == null || skeletonRenderer.skeleton == null || string.IsNullOrEmpty(boneName)) return;
			Bone bone = skeletonRenderer.skeleton.FindBone(boneName);
			if (bone == null) return;
			Transform skeletonTransform = skeletonRenderer.transform;
			if (transform.parent == skeletonTransform)
			{
				transform.localPosition = new Vector3(bone.WorldX, bone.WorldY, followZPosition ? 0f : transform.localPosition.z);
			}
			else
			{
				Vector3 position = skeletonTransform.TransformPoint(new Vector3(bone.WorldX, bone.WorldY, 0f));
				if (!followZPosition) position.z = transform.position.z;
				transform.position = position;
			}
		}
	}
}
