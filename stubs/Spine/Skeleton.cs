// Stand-in for the Spine runtime (a renderer): a skeleton's skin and colours. Skeleton files are not read, so a skeleton has no bones; nothing is posed or drawn.
using UnityEngine;

namespace Spine
{
	public class Skeleton
	{
		public SkeletonData data;
		public ExposedList<Bone> bones = new ExposedList<Bone>();
		public Skin skin;
		public float r = 1f, g = 1f, b = 1f, a = 1f;
		private Color skinColor = Color.white;

		public Skeleton(SkeletonData data)
		{
			this.data = data;
		}

		public SkeletonData Data { get { return data; } }

		public Bone FindBone(string boneName)
		{
			foreach (Bone bone in bones)
				if (bone.name == boneName) return bone;
			return null;
		}

		public void SetSkin(Skin newSkin) { skin = newSkin; }

		// Bones would go back to their setup positions; there are none.
		public void SetToSetupPose() { }

		public void SetColor(Color color)
		{
			r = color.r;
			g = color.g;
			b = color.b;
			a = color.a;
		}

		public Color GetColor() { return new Color(r, g, b, a); }

		public void SetSkinColor(Color color) { skinColor = color; }
	}

	public class Bone
	{
		public string name;
		public float worldX, worldY;

		public float WorldX { get { return worldX; } }
		public float WorldY { get { return worldY; } }

		public override string ToString() { return name; }
	}
}
