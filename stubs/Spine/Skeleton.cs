// Stand-in for the Spine runtime (a renderer): a skeleton's bones, skin and colours. Bones keep their setup positions; nothing is posed or drawn.
using UnityEngine;

namespace Spine
{
	public class Skeleton
	{
		public SkeletonData data;
		public ExposedList<Bone> bones = new ExposedList<Bone>();
		public Skin skin;
		public float r = 1f, g = 1f, b = 1f, a = 1f;
		public float time;
		public bool flipX, flipY;
		public float x, y;
		private Color skinColor = Color.white;

		public Skeleton(SkeletonData data)
		{
			this.data = data;
			foreach (BoneData boneData in data.bones)
			{
				Bone parent = boneData.parent == null ? null : FindBone(boneData.parent.name);
				bones.Add(new Bone(boneData, this, parent));
			}
			skin = data.defaultSkin;
			SetToSetupPose();
		}

		public SkeletonData Data { get { return data; } }
		public ExposedList<Bone> Bones { get { return bones; } }
		public Skin Skin { get { return skin; } set { skin = value; } }
		public Bone RootBone { get { return bones.Count == 0 ? null : bones.Items[0]; } }

		public Bone FindBone(string boneName)
		{
			foreach (Bone bone in bones)
				if (bone.data.name == boneName) return bone;
			return null;
		}

		public void SetSkin(Skin newSkin) { skin = newSkin; }

		public void SetSkin(string skinName)
		{
			Skin found = data.FindSkin(skinName);
			if (found == null) throw new System.ArgumentException("Skin not found: " + skinName, "skinName");
			SetSkin(found);
		}

		public void SetToSetupPose() { SetBonesToSetupPose(); }

		public void SetBonesToSetupPose()
		{
			foreach (Bone bone in bones) bone.SetToSetupPose();
			UpdateWorldTransform();
		}

		public void UpdateWorldTransform()
		{
			foreach (Bone bone in bones) bone.UpdateWorldTransform();
		}

		public void Update(float delta) { time += delta; }

		public void SetColor(Color color)
		{
			r = color.r;
			g = color.g;
			b = color.b;
			a = color.a;
		}

		public Color GetColor() { return new Color(r, g, b, a); }

		public void SetSkinColor(Color color) { skinColor = color; }
		public Color GetSkinColor() { return skinColor; }
	}

	public class Bone
	{
		public BoneData data;
		public Skeleton skeleton;
		public Bone parent;
		public float x, y, rotation, scaleX, scaleY;
		public float worldX, worldY;

		public Bone(BoneData data, Skeleton skeleton, Bone parent)
		{
			this.data = data;
			this.skeleton = skeleton;
			this.parent = parent;
		}

		public BoneData Data { get { return data; } }
		public Skeleton Skeleton { get { return skeleton; } }
		public Bone Parent { get { return parent; } }
		public float X { get { return x; } set { x = value; } }
		public float Y { get { return y; } set { y = value; } }
		public float WorldX { get { return worldX; } }
		public float WorldY { get { return worldY; } }

		public void SetToSetupPose()
		{
			x = data.x;
			y = data.y;
			rotation = data.rotation;
			scaleX = data.scaleX;
			scaleY = data.scaleY;
		}

		// Positions only: a bone's world position is its parent's plus its own.
		public void UpdateWorldTransform()
		{
			worldX = x + (parent != null ? parent.worldX : skeleton.x);
			worldY = y + (parent != null ? parent.worldY : skeleton.y);
		}

		public override string ToString() { return data.name; }
	}
}
