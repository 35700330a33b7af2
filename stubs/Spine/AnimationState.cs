// Stand-in for the Spine runtime (a renderer): AnimationState keeps the animation set on each track and its time, and tells its listeners when a track starts, raises an event of its animation, completes and ends. Bones are not posed.
using System;
using System.Collections.Generic;

namespace Spine
{
	public class AnimationStateData
	{
		public AnimationStateData(SkeletonData skeletonData) { SkeletonData = skeletonData; }

		public SkeletonData SkeletonData { get; private set; }
		public float DefaultMix { get; set; }
	}

	public class TrackEntry
	{
		internal float lastTime = -1f;

		public Animation Animation { get; internal set; }
		public bool Loop { get; set; }
		public float Time { get; set; }
		public float EndTime { get; set; }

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

		public TrackEntry GetCurrent(int trackIndex)
		{
			return trackIndex < tracks.Count ? tracks[trackIndex] : null;
		}

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			if (animationName == null) throw new ArgumentNullException("animationName");
			// An animation the data lacks stands as a blank one of no length under its name.
			Animation animation = Data.SkeletonData.FindAnimation(animationName) ?? new Animation(animationName, 0f);
			var entry = new TrackEntry { Animation = animation, Loop = loop, EndTime = animation.duration };
			SetCurrent(trackIndex, entry);
			return entry;
		}

		// The entry on the track ends (its listeners are told) and the new one starts.
		private void SetCurrent(int index, TrackEntry entry)
		{
			while (tracks.Count <= index) tracks.Add(null);
			if (tracks[index] != null && End != null) End(this, index);
			tracks[index] = entry;
			if (Start != null) Start(this, index);
		}

		public void ClearTrack(int trackIndex)
		{
			if (trackIndex >= tracks.Count || tracks[trackIndex] == null) return;
			if (End != null) End(this, trackIndex);
			tracks[trackIndex] = null;
		}

		// Advances each track's time; a track that is not looped is cleared once it has run to its end.
		public void Update(float delta)
		{
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks[i];
				if (current == null) continue;
				current.Time += delta;
				if (!current.Loop && current.lastTime >= current.EndTime) ClearTrack(i);
			}
		}

		// Tells the listeners of each event that the animation's keys raised since the last apply, then
		// of each completion (the skeleton is not posed).
		public void Apply(Skeleton skeleton)
		{
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks[i];
				if (current == null) continue;
				float time = current.Time, lastTime = current.lastTime, endTime = current.EndTime;
				bool completed = current.Loop
					? endTime > 0f && lastTime >= 0f && (int)(lastTime / endTime) < (int)(time / endTime)
					: lastTime < endTime && time >= endTime;
				current.lastTime = time;
				foreach (Spine.Event e in current.Animation.events)
					for (int n = Passes(e.Time, lastTime, time, current.Loop ? endTime : 0f); n > 0 && Event != null && tracks[i] == current; n--)
						Event(this, i, e);
				if (completed && Complete != null && tracks[i] == current)
					Complete(this, i, endTime > 0f ? (int)(time / endTime) : 1);
			}
		}

		// How often a key at that time in the animation was passed after lastTime until time: once, or,
		// looped over that duration, once a loop.
		private static int Passes(float key, float lastTime, float time, float loopDuration)
		{
			if (loopDuration <= 0f) return lastTime < key && key <= time ? 1 : 0;
			int upTo = (int)Math.Floor((time - key) / loopDuration);
			int before = lastTime < key ? -1 : (int)Math.Floor((lastTime - key) / loopDuration);
			return Math.Max(0, upTo - before);
		}
	}
}
