/*
 * Spins a transform every frame by a per-second Euler rotation scaled by frame time; the rotation
 * is stored as three doubles in x, y, z order.
 */
using System.IO;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.VisualEffects
{
	internal class RotateComponent : MonoBehaviour, ISerializableVisualComponent
	{
		[SerializeField]
		private Vector3 rotationPerSecond;

		private Transform cachedTransform;

		public void Deserialize(BinaryReader reader)
		{
			rotationPerSecond = new Vector3();
			rotationPerSecond.x = (float) reader.ReadDouble();
			rotationPerSecond.y = (float) reader.ReadDouble();
			rotationPerSecond.z = (float) reader.ReadDouble();
		}

		public void Serialize(BinaryWriter writer)
		{
			writer.Write((double) rotationPerSecond.x);
			writer.Write((double) rotationPerSecond.y);
			writer.Write((double) rotationPerSecond.z);
		}

		private void Awake()
		{
			// Rotates the single child so the object's own transform stays unrotated; with any
			// other child count it logs an error and rotates itself instead.
			if (transform.childCount != 1)
			{
				Logger.Error("RotateComponent wrong child count");
				cachedTransform = transform;
				return;
			}

			cachedTransform = transform.GetChild(0).transform;
		}

		private void Update()
		{
			cachedTransform.Rotate(rotationPerSecond * Time.deltaTime);
		}
	}
}
