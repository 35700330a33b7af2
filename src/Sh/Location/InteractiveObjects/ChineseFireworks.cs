/*
 * Supplies the fixed spawn position, collider size, destroy delay, click cooldown and click sound
 * that its base class reads. It loads the fireworks prefab from Unity Resources at
 * Prefabs/Customize/Fireworks.
 */
using UnityEngine;

namespace Sh.Location.InteractiveObjects
{
	public class ChineseFireworks : SpawnPrefabInteractiveObject
	{
		protected override Vector3 Position
		{
			get
			{
				return new Vector3(19f, 26f, 7f);
			}
		}

		protected override Vector3 ColliderSize
		{
			get
			{
				return new Vector3(10f, 2f, 10f);
			}
		}

		protected override float DestroyDelay
		{
			get
			{
				return 4f;
			}
		}

		protected override float Cooldown
		{
			get
			{
				return 0.7f;
			}
		}

		protected override string ClickSound
		{
			get
			{
				return "UI_Castle_CNYFirework";
			}
		}

		protected override GameObject LoadPrefab()
		{
			return Resources.Load<GameObject>("Prefabs/Customize/Fireworks");
		}
	}
}
