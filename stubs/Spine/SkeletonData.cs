// Stand-in for the Spine runtime (a renderer): skeleton data, skins, animations and events. Of skeleton files only a JSON skeleton's animations and their events are read (SkeletonDataAsset), so the data holds those and its default skin.
using System.Collections.Generic;

namespace Spine
{
	public class SkeletonData
	{
		public ExposedList<Skin> skins = new ExposedList<Skin>();
		public ExposedList<Animation> animations = new ExposedList<Animation>();

		public Skin FindSkin(string skinName)
		{
			foreach (Skin skin in skins)
				if (skin.name == skinName) return skin;
			return null;
		}

		public Animation FindAnimation(string animationName)
		{
			foreach (Animation animation in animations)
				if (animation.name == animationName) return animation;
			return null;
		}
	}

	public class Animation
	{
		public string name;
		public float duration;
		// The events its keys raise as it plays, in the order of their times.
		internal readonly List<Event> events = new List<Event>();

		public Animation(string name, float duration)
		{
			this.name = name;
			this.duration = duration;
		}

		public float Duration { get { return duration; } set { duration = value; } }
	}

	public class EventData
	{
		public EventData(string name) { Name = name; }

		public string Name { get; private set; }
	}

	public class Event
	{
		public Event(float time, EventData data) { Time = time; Data = data; }

		public float Time { get; private set; }
		public EventData Data { get; private set; }
	}

	// A skin holds no attachments here: they come from the skeleton files, which are not read.
	public class Skin
	{
		public string name;

		public Skin(string name) { this.name = name; }

		public void CopyAttachmentsFrom(Skin other, Skeleton skeleton) { }

		public override string ToString() { return name; }
	}
}
