/*
 * Mirrors the object horizontally through local scale (-1,1,1) or restores unit scale;
 * serialization reads and writes nothing.
 */
using System.IO;
using UnityEngine;

namespace Sh.VisualEffects
{
	public class FlippableEffect : MonoBehaviour, ISerializableVisualComponent
	{
		public void Flip(bool flip)
		{
			gameObject.transform.localScale = flip ? new Vector3(-1, 1, 1) : Vector3.one;
		}

		public void Deserialize(BinaryReader reader)
		{ }

		public void Serialize(BinaryWriter writer)
		{ }
	}
}
