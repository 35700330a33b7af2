// Stand-in for the Spine runtime (a renderer): skeleton data, bones, skins, animations and events. Skeleton files are not read, so the data holds only what is added to it.
using System.Collections.Generic;

namespace Spine
{
	public class SkeletonData
	{
		public string name;
		public ExposedList<BoneData> bones = new ExposedList<BoneData>();
		public ExposedList<Skin> skins = new ExposedList<Skin>();
		public Skin defaultSkin;
		public ExposedList<EventData> events = new ExposedList<EventData>();
		public ExposedList<Animation> animations = new ExposedList<Animation>();

		public string Name { get { return name; } set { name = value; } }
		public ExposedList<BoneData> Bones { get { return bones; } }
		public ExposedList<Skin> Skins { get { return skins; } }
		public Skin DefaultSkin { get { return defaultSkin; } set { defaultSkin = value; } }
		public ExposedList<Animation> Animations { get { return animations; } }

		public BoneData FindBone(string boneName)
		{
			foreach (BoneData bone in bones)
				if (bone.name == boneName) return bone;
			return null;
		}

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

		public EventData FindEvent(string eventDataName)
		{
			foreach (EventData eventData in events)
				if (eventData.name == eventDataName) return eventData;
			return null;
		}
	}

	public class BoneData
	{
		public string name;
		public BoneData parent;
		public float x, y, rotation, scaleX = 1f, scaleY = 1f;

		public BoneData(string name, BoneData parent)
		{
			this.name = name;
			this.parent = parent;
		}

		public string Name { get { return name; } }
		public BoneData Parent { get { return parent; } }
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

		public string Name { get { return name; } }
		public float Duration { get { return duration; } set { duration = value; } }
	}

	public class EventData
	{
		public string name;

		public EventData(string name) { this.name = name; }

		public string Name { get { return name; } }
	}

	public class Event
	{
		public Event(EventData data) { Data = data; }

		public EventData Data { get; private set; }
		public int Int { get; set; }
		public float Float { get; set; }
		public string String { get; set; }
	}

	public class Skin
	{
		public string name;
		private readonly Dictionary<KeyValuePair<int, string>, object> attachments = new Dictionary<KeyValuePair<int, string>, object>();

		public Skin(string name) { this.name = name; }

		public string Name { get { return name; } }

		public void AddAttachment(int slotIndex, string name, object attachment)
		{
			attachments[new KeyValuePair<int, string>(slotIndex, name)] = attachment;
		}

		public object GetAttachment(int slotIndex, string name)
		{
			object attachment;
			attachments.TryGetValue(new KeyValuePair<int, string>(slotIndex, name), out attachment);
			return attachment;
		}

		// Adds the attachments of another skin to this one (a missing skin adds nothing).
		public void CopyAttachmentsFrom(Skin other, Skeleton skeleton)
		{
			if (other == null) return;
			foreach (KeyValuePair<KeyValuePair<int, string>, object> entry in other.attachments)
				attachments[entry.Key] = entry.Value;
		}

		public override string ToString() { return name; }
	}
}
