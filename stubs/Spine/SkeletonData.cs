// Stand-in for the Spine runtime (a renderer): skeleton data, skins, animations and events. Of skeleton files only a JSON skeleton's animations are read (SkeletonDataAsset), so the data holds those and its default skin.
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
		public Event(EventData data) { Data = data; }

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
