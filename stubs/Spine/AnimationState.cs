// Stand-in for the Spine runtime (a renderer): AnimationState keeps the animation set on each track and its time, and tells its listeners when a track starts, completes and ends. Bones are not posed.
using System;
using System.Collections.Generic;

namespace Spine
{
	public class AnimationStateData
	{
		private readonly Dictionary<KeyValuePair<Animation, Animation>, float> animationToMixTime = new Dictionary<KeyValuePair<Animation, Animation>, float>();

		public AnimationStateData(SkeletonData skeletonData) { SkeletonData = skeletonData; }

		public SkeletonData SkeletonData { get; private set; }
		public float DefaultMix { get; set; }

		public void SetMix(string fromName, string toName, float duration)
		{
			Animation from = SkeletonData.FindAnimation(fromName);
			if (from == null) throw new ArgumentException("Animation not found: " + fromName);
			Animation to = SkeletonData.FindAnimation(toName);
			if (to == null) throw new ArgumentException("Animation not found: " + toName);
			animationToMixTime[new KeyValuePair<Animation, Animation>(from, to)] = duration;
		}

		public float GetMix(Animation from, Animation to)
		{
			float duration;
			return animationToMixTime.TryGetValue(new KeyValuePair<Animation, Animation>(from, to), out duration) ? duration : DefaultMix;
		}
	}

	public class TrackEntry
	{
		internal float lastTime = -1f;

		public Animation Animation { get; internal set; }
		public int TrackIndex { get; internal set; }
		public bool Loop { get; set; }
		public float Time { get; set; }
		public float LastTime { get { return lastTime; } set { lastTime = value; } }
		public float EndTime { get; set; }
		public float TimeScale { get; set; } = 1f;
		public float Mix { get; set; } = 1f;
		public float MixDuration { get; set; }

		public override string ToString() { return Animation == null ? "<none>" : Animation.name; }
	}

	public class AnimationState
	{
		public delegate void StartEndDelegate(AnimationState state, int trackIndex);
		public delegate void EventDelegate(AnimationState state, int trackIndex, Spine.Event e);
		public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

		private readonly List<TrackEntry> tracks = new List<TrackEntry>();

		public event StartEndDelegate Start;
		public event StartEndDelegate End;
		public event EventDelegate Event;
		public event CompleteDelegate Complete;

		public AnimationState(AnimationStateData data) { Data = data; }

		public AnimationStateData Data { get; private set; }
		public float TimeScale { get; set; } = 1f;

		public TrackEntry GetCurrent(int trackIndex)
		{
			return trackIndex < tracks.Count ? tracks[trackIndex] : null;
		}

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			if (animationName == null) throw new ArgumentNullException("animationName");
			// Skeleton files are not read, so an animation the data lacks stands as a blank one of no length under its name.
			Animation animation = Data.SkeletonData.FindAnimation(animationName) ?? new Animation(animationName, 0f);
			return SetAnimation(trackIndex, animation, loop);
		}

		public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
		{
			if (animation == null) throw new ArgumentNullException("animation");
			TrackEntry current = GetCurrent(trackIndex);
			var entry = new TrackEntry
			{
				Animation = animation,
				TrackIndex = trackIndex,
				Loop = loop,
				EndTime = animation.duration,
				MixDuration = current != null && current.Animation != null ? Data.GetMix(current.Animation, animation) : 0f
			};
			SetCurrent(trackIndex, entry);
			return entry;
		}

		private void SetCurrent(int index, TrackEntry entry)
		{
			while (tracks.Count <= index) tracks.Add(null);
			TrackEntry current = tracks[index];
			if (current != null && End != null) End(this, index);
			tracks[index] = entry;
			if (entry != null && Start != null) Start(this, index);
		}

		public void ClearTrack(int trackIndex)
		{
			if (trackIndex >= tracks.Count) return;
			TrackEntry current = tracks[trackIndex];
			if (current == null) return;
			if (End != null) End(this, trackIndex);
			tracks[trackIndex] = null;
		}

		public void ClearTracks()
		{
			for (int i = 0; i < tracks.Count; i++) ClearTrack(i);
			tracks.Clear();
		}

		// Advances each track's time; a track that is not looped is cleared once it has run to its end.
		public void Update(float delta)
		{
			delta *= TimeScale;
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks[i];
				if (current == null) continue;
				current.Time += delta * current.TimeScale;
				if (!current.Loop && current.lastTime >= current.EndTime) ClearTrack(i);
			}
		}

		// Tells the listeners of each completion since the last apply (the skeleton is not posed).
		public void Apply(Skeleton skeleton)
		{
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks[i];
				if (current == null) continue;
				float time = current.Time, lastTime = current.lastTime, endTime = current.EndTime;
				bool completed = current.Loop
					? endTime > 0f && (int)(lastTime / endTime) < (int)(time / endTime) && lastTime >= 0f
					: lastTime < endTime && time >= endTime;
				current.lastTime = time;
				if (completed && Complete != null)
					Complete(this, i, endTime > 0f ? (int)(time / endTime) : 1);
			}
		}
	}
}
