/*
 * Destroys its game object a set number of seconds after Start; the delay is stored as a double,
 * and Serialize rejects a zero or negative delay.
 */
using System;
using System.IO;
using UnityEngine;

namespace Sh.VisualEffects
{
	public class RemoveByTime : MonoBehaviour, ISerializableVisualComponent
	{
		[SerializeField]
		private float time;

		public void Deserialize(BinaryReader reader)
		{
			time = (float) reader.ReadDouble();
		}

		public void Serialize(BinaryWriter writer)
		{
			if (time <= 0)
			{
				throw new Exception("Time should not be 0 or less (" + gameObject.name + ")");
			}

			writer.Write((double) time);
		}

		protected void Start()
		{
			Destroy(gameObject, time);
		}
	}
}
